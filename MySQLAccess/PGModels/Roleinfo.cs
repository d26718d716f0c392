/*
 * Holds one role's name, permission and device license strings, create and update times, and a
 * delete flag; only Id is non-nullable.
 */
using System;

namespace MySQLAccess.PGModels;

/// <summary>
/// 角色信息表
/// </summary>
public class Roleinfo
{
    public int Id { get; set; }

    public string? Rolename { get; set; }

    public DateTime? CreateTime { get; set; }

    public DateTime? UpdateTime { get; set; }

    public string? Permission { get; set; }

    public bool? IsDelete { get; set; }

    public string? DeviceLicense { get; set; }
}
