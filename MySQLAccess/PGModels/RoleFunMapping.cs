/*
 * Links a role to a device function by integer ids, plus a creation time and a delete flag.
 */
using System;

namespace MySQLAccess.PGModels;

/// <summary>
/// 角色和功能接口的映射表
/// </summary>
public class RoleFunMapping
{
    public int Id { get; set; }

    public int? RoleId { get; set; }

    public int? DeviceFunId { get; set; }

    public DateTime? CreateTime { get; set; }

    public bool? IsDelete { get; set; }
}
