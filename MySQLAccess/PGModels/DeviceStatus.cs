/*
 * Plain device status record; UpdateTime and UpdateTimeUnix are independent properties, and
 * nothing here keeps them in agreement.
 */
using System;

namespace MySQLAccess.PGModels;

public class DeviceStatus
{
    public long Id { get; set; }

    public long? DeviceId { get; set; }

    public string? EndPoint { get; set; }

    public string? Status { get; set; }

    public DateTime? UpdateTime { get; set; }

    public long? UpdateTimeUnix { get; set; }
}
