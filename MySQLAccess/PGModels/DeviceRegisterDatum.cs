/*
 * Plain record of one device registration, holding the restart reason, class, type and MCU version
 * fields as nullable strings alongside client and endpoint data.
 */
using System;

namespace MySQLAccess.PGModels;

public class DeviceRegisterDatum
{
    /// <summary>
    /// The only non-nullable field here, so it reads as zero until it is set.
    /// </summary>
    public long Id { get; set; }

    public string? ReStartReason { get; set; }

    public string? DeviceClassId { get; set; }

    public string? Pid { get; set; }

    public string? MachineTypeId { get; set; }

    public string? McusoftVersion { get; set; }

    public string? McuhardVersion { get; set; }

    public string? Mcuuuid { get; set; }

    public DateTime? CreateTime { get; set; }

    public long? ClientId { get; set; }

    public string? EndPoint { get; set; }

    public string? RealAddress { get; set; }
}
