/*
 * Holds one decoded device report, with every reading and status as a string, such as temperature,
 * humidity and thresholds, so callers must parse them before comparing numbers; it also carries a
 * creation time, a device id and a source-data id.
 */
using System;

namespace MySQLAccess.PGModels;

/// <summary>
/// 接收到的通过tcp服务器发送过来的数据，解密过后再存储
/// </summary>
public class TcpHeartbeatDatum
{
    public long Id { get; set; }

    public string? WorkStatus { get; set; }

    public string? RealTimeValue { get; set; }

    public string? EnvValue { get; set; }

    public string? BgValue { get; set; }

    public string? DiffValue { get; set; }

    public string? NongDuBaiFenBi { get; set; }

    public string? StableStatus { get; set; }

    public string? ThresholdValue1 { get; set; }

    public string? ThresholdValue2 { get; set; }

    public string? McuT { get; set; }

    public string? GuZhangCheck { get; set; }

    public string? Temperature { get; set; }

    public string? Humidity { get; set; }

    public string? AnyHuman { get; set; }

    public DateTime? CreateTime { get; set; }

    /// <summary>
    /// Typed long like TcpReceiveDatum.Id; nothing here checks that such a row exists.
    /// </summary>
    public long? OriginalDataId { get; set; }

    public string? DeviceId { get; set; }

    public string? AdcOriginalValuue { get; set; }

    public string? ErrorCode { get; set; }
}
