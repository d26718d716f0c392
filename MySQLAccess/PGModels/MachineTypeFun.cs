/*
 * Plain record pairing a function name with a machine type id; only Id is non-nullable.
 */
using System;

namespace MySQLAccess.PGModels;

public class MachineTypeFun
{
    public int Id { get; set; }

    public long? MachineTypeId { get; set; }

    public string? FunctionName { get; set; }

    public DateTime? CreateTime { get; set; }

    public bool? IsDelete { get; set; }
}
