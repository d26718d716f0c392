/*
 * Plain record describing one client device, keyed by the non-nullable ClientId rather than by an
 * Id property; every other field is nullable and unchecked.
 */
using System;

namespace MySQLAccess.PGModels;

public class Deviceinfo
{
    public long ClientId { get; set; }

    public int? MachineType { get; set; }

    public string? Uuid { get; set; }

    public string? OrderNo { get; set; }

    public int? ProductId { get; set; }

    public string? DeviceName { get; set; }

    public string? SecretKey { get; set; }

    /// <summary>
    /// CreateTime and CreateTimeUnix are set independently, and the class does not derive one from
    /// the other.
    /// </summary>
    public DateTime? CreateTime { get; set; }

    public long? CreateTimeUnix { get; set; }

    public DateTime? UpdateTime { get; set; }

    public long? UpdateTimeUnix { get; set; }

    public int? HotelCode { get; set; }

    public string? Remark { get; set; }

    public string? ExcelFileName { get; set; }

    public long? ExcelBatchFlag { get; set; }

    public int? ClientStatus { get; set; }

    public bool? IsDelete { get; set; }

    public int? Brandld { get; set; }
}
