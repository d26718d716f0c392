/*
 * Records one opened connection: remote IP and port, client id, address, and the connect time as
 * both DateTime and long.
 */
using System;

namespace MySQLAccess.PGModels;

/// <summary>
/// 用来描述网站服务器连接到tcp服务器时的协议数据
/// </summary>
public class TcpConnDatum
{
    public long Id { get; set; }

    public string? WwwIp { get; set; }

    public int? WwwPort { get; set; }

    public int? ClientId { get; set; }

    public DateTime? ConnectTime { get; set; }

    public long? ConnectTimeUnix { get; set; }

    public string? RealAddress { get; set; }
}
