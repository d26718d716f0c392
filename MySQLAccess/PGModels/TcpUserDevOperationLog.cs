/*
 * Logs one user action on a device: time, client and user ids, the user's IP, system and location,
 * the action and a remark.
 */
using System;

namespace MySQLAccess.PGModels;

/// <summary>
/// 用户操作设备的记录
/// </summary>
public class TcpUserDevOperationLog
{
    public long Id { get; set; }

    public DateTime? CreateTime { get; set; }

    public long? ClientId { get; set; }

    public int? UserId { get; set; }

    public string? UserIp { get; set; }

    public string? UserSystem { get; set; }

    public string? UserLocation { get; set; }

    public string? Action { get; set; }

    public string? Remark { get; set; }
}
