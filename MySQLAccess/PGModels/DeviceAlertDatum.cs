/*
 * Plain record of one alert; every property except Id is nullable, so any of them may be absent.
 */
using System;

namespace MySQLAccess.PGModels;

public class DeviceAlertDatum
{
    public long Id { get; set; }

    public byte[]? Value { get; set; }

    public DateTime? CreateTime { get; set; }

    public long? ClientId { get; set; }

    public string? EndPoint { get; set; }

    public string? RealAddress { get; set; }
}
