/*
 * Stores one outgoing message: its text, creation time as DateTime and long, client id and command
 * type as a string.
 */
using System;

namespace MySQLAccess.PGModels;

/// <summary>
/// 通过实现的函数指令，发送给tcp服务器去的数据
/// </summary>
public class TcpSendDatum
{
    public long Id { get; set; }

    public string? SendData { get; set; }

    public DateTime? CreateTime { get; set; }

    public long? CreateTimeUnix { get; set; }

    public int? ClientId { get; set; }

    public string? CommandType { get; set; }
}
