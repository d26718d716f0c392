/*
 * Holds one user account: login name, two password strings, company, real name, mobile, permission
 * text, timestamps, a delete flag, and a nullable int role id of the same type as Roleinfo.Id.
 */
using System;

namespace MySQLAccess.PGModels;

/// <summary>
/// 用户信息表
/// </summary>
public class Userinfo
{
    public int Id { get; set; }

    public string? UserName { get; set; }

    public string? PswEncryption { get; set; }

    public string? PassWord { get; set; }

    public string? CompanyName { get; set; }

    public string? RealName { get; set; }

    public DateTime? CreateTime { get; set; }

    public DateTime? UpdateTime { get; set; }

    public string? Mobile { get; set; }

    public string? Permission { get; set; }

    public bool? IsDelete { get; set; }

    /// <summary>
    /// 用户所归属的角色
    /// </summary>
    public int? RoleId { get; set; }
}
