/*
 * Stores one received message as raw and decrypted text, with insert times, endpoint, client id
 * and command type.
 */
using System;

namespace MySQLAccess.PGModels;

/// <summary>
/// 接收到的通过tcp服务器发送过来的数据，解密过后再存储
/// </summary>
public class TcpReceiveDatum
{
    public long Id { get; set; }

    public string? OriginalData { get; set; }

    public string? DencryptData { get; set; }

    public DateTime? InsertDate { get; set; }

    public long? InsertUnix { get; set; }

    public string? EndPoint { get; set; }

    public long? ClientId { get; set; }

    /// <summary>
    /// A short here, whereas TcpSendDatum.CommandType is a string.
    /// </summary>
    public short? CommandType { get; set; }
}
