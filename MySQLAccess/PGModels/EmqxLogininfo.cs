/*
 * Plain login record holding a user name, a password and a device uuid, plus creation and update
 * times in two forms each.
 */
using System;

namespace MySQLAccess.PGModels;

public class EmqxLogininfo
{
    public int Id { get; set; }

    public string? UserName { get; set; }

    public string? PassWord { get; set; }

    public DateTime? CreateTime { get; set; }

    public long? CreateTimeUnix { get; set; }

    public DateTime? UpdateTime { get; set; }

    public long? UpdateTimeUnix { get; set; }

    public string? DeviceUuid { get; set; }
}
