/*
 * Records one closed connection: remote IP and port, close reason, client id and address, plus two
 * time fields.
 */
using System;

namespace MySQLAccess.PGModels;

/// <summary>
/// 网站服务器断开到tcp服务器连接时的数据，可能是=面板或者小程序
/// </summary>
public class TcpCloseDatum
{
    public long Id { get; set; }

    public string? WwwIp { get; set; }

    public int? WwwPort { get; set; }

    public string? CloseReason { get; set; }

    public DateTime? DataTakeOutTime { get; set; }

    public long? CreatetimeUnix { get; set; }

    /// <summary>
    /// Typed long, while TcpConnDatum.ClientId is int.
    /// </summary>
    public long? ClientId { get; set; }

    public string? RealAddress { get; set; }
}
