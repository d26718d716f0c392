/*
 * Plain record for one machine type, holding connection, device type, class and image names as
 * nullable strings with a nullable product id.
 */
using System;

namespace MySQLAccess.PGModels;

public class MachineType
{
    public int Id { get; set; }

    public string? ConnTypeName { get; set; }

    public string? DeviceTypeName { get; set; }

    public string? DeviceInfo { get; set; }

    public string? Image { get; set; }

    public string? DeviceClass { get; set; }

    public DateTime? CreateTime { get; set; }

    public DateTime? UpdateTime { get; set; }

    public bool? IsDelete { get; set; }

    public int? ProductId { get; set; }
}
