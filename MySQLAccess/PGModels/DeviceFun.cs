/*
 * Plain record pairing a function name with a device id; only Id is non-nullable.
 */
using System;

namespace MySQLAccess.PGModels;

public class DeviceFun
{
    public int Id { get; set; }

    public long? DeviceId { get; set; }

    public string? FunctionName { get; set; }

    public DateTime? CreateTime { get; set; }

    public bool? IsDelete { get; set; }
}
