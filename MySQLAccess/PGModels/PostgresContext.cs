/*
 * Maps the device, connection, telemetry, user and role record classes onto PostgreSQL tables
 * through Entity Framework Core, so the rest of the program can query and save them through one
 * context's DbSet properties. The constructors decide where the connection settings come from.
 * OnModelCreating fixes, for each class, its table, primary key constraint name, column names,
 * column types, length limits, defaults and database comments. No relationships between the
 * classes are configured, so links such as a client ID shared across tables are plain columns.
 * Queries and schema generation both follow this model, so a mapping that disagrees with the real
 * table only shows up as a failed query or save, not at startup.
 */
using Microsoft.EntityFrameworkCore;

namespace MySQLAccess.PGModels;

/// <summary>
/// The class is not sealed and every DbSet is virtual, so a derived context or a test double can
/// replace the sets. One instance tracks its own entities and must not run two database operations
/// at once, because DbContext does not support concurrent use.
/// </summary>
public class PostgresContext : DbContext
{
    /// <summary>
    /// This class sets no provider through this constructor, so one must be supplied some other way
    /// before a query can run, for example by a derived type that overrides OnConfiguring.
    /// </summary>
    public PostgresContext()
    {
    }

    /// <summary>
    /// The options must select a PostgreSQL provider, because the mapping below uses PostgreSQL
    /// column types and identity options. Passing them to the base is what connects this context to
    /// a database; a dependency-injection registration usually builds them.
    /// </summary>
    public PostgresContext(DbContextOptions<PostgresContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// EF assigns every DbSet property that has a public setter while the context is being
    /// constructed, so these are not null on a live context even though nothing here sets them.
    /// Reading one builds a query against the table mapped for its class in OnModelCreating.
    /// </summary>
    public virtual DbSet<DeviceAlertDatum> DeviceAlertData { get; set; }

    public virtual DbSet<DeviceRegisterDatum> DeviceRegisterData { get; set; }

    public virtual DbSet<DeviceStatus> DeviceStatuses { get; set; }

    /// <summary>
    /// Unlike the other sets, this one is keyed by ClientId rather than an Id column, so Find on it
    /// takes a client ID.
    /// </summary>
    public virtual DbSet<Deviceinfo> Deviceinfos { get; set; }

    public virtual DbSet<EmqxLogininfo> EmqxLogininfos { get; set; }

    public virtual DbSet<MachineType> MachineTypes { get; set; }

    public virtual DbSet<MachineTypeFun> MachineTypeFuns { get; set; }

    public virtual DbSet<MqttMonitorDatum> MqttMonitorData { get; set; }

    public virtual DbSet<RoleFunMapping> RoleFunMappings { get; set; }

    public virtual DbSet<Roleinfo> Roleinfos { get; set; }

    public virtual DbSet<TcpCloseDatum> TcpCloseData { get; set; }

    public virtual DbSet<TcpConnDatum> TcpConnData { get; set; }

    public virtual DbSet<TcpHeartbeatDatum> TcpHeartbeatData { get; set; }

    public virtual DbSet<TcpReceiveDatum> TcpReceiveData { get; set; }

    public virtual DbSet<TcpSendDatum> TcpSendData { get; set; }

    public virtual DbSet<TcpUserDevOperationLog> TcpUserDevOperationLogs { get; set; }

    public virtual DbSet<Userinfo> Userinfos { get; set; }

    /// <summary>
    /// EF calls this once per context type while it builds the model, and then caches the result,
    /// so edits here affect every instance. Nothing here alters the real tables, so a changed
    /// mapping also needs a matching change in the database. Each block follows one pattern: HasKey
    /// names the primary key constraint, ToTable picks the table, and the Property calls rename
    /// columns, pin types, cap lengths and attach comments.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<DeviceAlertDatum>(entity =>
        {
            // HasName only names the constraint. It matters when the schema is generated from this
            // model or when an error reports the constraint, and it has no effect on queries.
            entity.HasKey(e => e.Id).HasName("device_alert_data_pkey");

            entity.ToTable("device_alert_data");

            // HasColumnName is needed because the property is Id but the column is ID. Npgsql
            // quotes identifiers, so PostgreSQL compares them with case, and the unmapped name
            // would not find the column.
            entity.Property(e => e.Id).HasComment("主键ID").HasColumnName("ID");
            // The comment ties ClientId to deviceinfo, but no foreign key or navigation is
            // configured. EF therefore neither checks that a matching device exists nor joins the
            // two tables on its own, so any join must be written in the query.
            entity.Property(e => e.ClientId).HasComment("客户端ID，关联deviceinfo表").HasColumnName("ClientID");
            // A property without HasColumnName, like this one, maps to a column named exactly
            // after the property, here CreateTime. The plain timestamp type stores no time zone,
            // so the value is whatever clock the writer used.
            entity.Property(e => e.CreateTime)
                .HasComment("创建时间")
                .HasColumnType("timestamp without time zone");
            // When the schema is generated from the model, HasMaxLength(64) makes this a
            // varchar(64) column. EF does not check the length before saving, so a longer string
            // reaches PostgreSQL, the insert fails there, and SaveChanges throws a
            // DbUpdateException.
            entity.Property(e => e.EndPoint)
                .HasMaxLength(64)
                .HasComment("设备端点地址");
            entity.Property(e => e.RealAddress)
                .HasMaxLength(255)
                .HasComment("设备真实地址");
            entity.Property(e => e.Value).HasComment("告警数据值（二进制格式）");
        });

        modelBuilder.Entity<DeviceRegisterDatum>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("device_register_data_pkey");

            entity.ToTable("device_register_data");

            entity.Property(e => e.Id).HasComment("主键ID").HasColumnName("ID");
            entity.Property(e => e.ClientId).HasComment("客户端ID").HasColumnName("ClientID");
            entity.Property(e => e.CreateTime)
                .HasComment("创建时间")
                .HasColumnType("timestamp without time zone");
            // The device identification fields here carry limits of 16 to 64 characters. A device
            // that reports a longer value, such as a 17-character restart reason, cannot be saved
            // unless the value is shortened first.
            entity.Property(e => e.DeviceClassId)
                .HasMaxLength(16)
                .HasComment("设备分类ID")
                .HasColumnName("DeviceClassID");
            entity.Property(e => e.EndPoint)
                .HasMaxLength(64)
                .HasComment("设备端点地址");
            entity.Property(e => e.MachineTypeId)
                .HasMaxLength(32)
                .HasComment("机型ID")
                .HasColumnName("MachineTypeID");
            entity.Property(e => e.McuhardVersion)
                .HasMaxLength(16)
                .HasComment("MCU硬件版本")
                .HasColumnName("MCUHardVersion");
            entity.Property(e => e.McusoftVersion)
                .HasMaxLength(16)
                .HasComment("MCU软件版本")
                .HasColumnName("MCUSoftVersion");
            entity.Property(e => e.Mcuuuid)
                .HasMaxLength(64)
                .HasComment("MCU唯一标识")
                .HasColumnName("MCUUUID");
            entity.Property(e => e.Pid)
                .HasMaxLength(32)
                .HasComment("产品ID")
                .HasColumnName("PID");
            entity.Property(e => e.ReStartReason)
                .HasMaxLength(16)
                .HasComment("重启原因");
            entity.Property(e => e.RealAddress)
                .HasMaxLength(255)
                .HasComment("设备真实地址");
        });

        modelBuilder.Entity<DeviceStatus>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("device_status_pkey");

            entity.ToTable("device_status");

            // The fifth argument of HasIdentityOptions is the cycle flag, and the null arguments
            // keep PostgreSQL's defaults for start, increment, bounds and cache. With cycling on,
            // the identity sequence wraps from its maximum back to its minimum instead of raising
            // an error when it runs out. After a wrap, new IDs repeat old ones, so an insert fails
            // on device_status_pkey if the earlier row with that ID still exists.
            entity.Property(e => e.Id)
                .HasComment("主键ID")
                .HasIdentityOptions(null, null, null, null, true, null)
                .HasColumnName("ID");
            entity.Property(e => e.DeviceId)
                .HasComment("设备ID")
                .HasColumnName("DeviceID");
            entity.Property(e => e.EndPoint)
                .HasMaxLength(64)
                .HasComment("设备端点地址");
            entity.Property(e => e.Status)
                .HasMaxLength(64)
                .HasComment("设备状态");
            entity.Property(e => e.UpdateTime)
                .HasComment("更新时间")
                .HasColumnType("timestamp without time zone");
            // UpdateTime and UpdateTimeUnix hold the same moment in two forms. Nothing in the
            // mapping keeps them in step, so code that writes a row must set both, and a query
            // that filters on one will not see a value written only to the other.
            entity.Property(e => e.UpdateTimeUnix)
                .HasComment("更新时间（Unix时间戳）")
                .HasColumnName("UpdateTime_Unix");
        });

        modelBuilder.Entity<Deviceinfo>(entity =>
        {
            // ClientId has no HasColumnName, so in this table the column is ClientId, while the
            // other tables use ClientID. A raw SQL join between them must quote each spelling
            // exactly.
            entity.HasKey(e => e.ClientId).HasName("deviceinfo_pkey");

            entity.ToTable("deviceinfo");

            entity.Property(e => e.ClientId).HasComment("客户端ID（主键）");
            entity.Property(e => e.Brandld).HasComment("厂牌ID");
            entity.Property(e => e.ClientStatus).HasComment("客户端状态（0未使用，1已分配，2已激活，3已注销）");
            // timestamp(6) keeps microsecond precision, which is also PostgreSQL's default for
            // timestamp, so this and the unsized type used elsewhere store the same resolution.
            entity.Property(e => e.CreateTime)
                .HasComment("创建时间")
                .HasColumnType("timestamp(6) without time zone");
            entity.Property(e => e.CreateTimeUnix).HasComment("创建时间（Unix时间戳）");
            entity.Property(e => e.DeviceName)
                .HasMaxLength(255)
                .HasComment("设备名称");
            entity.Property(e => e.ExcelBatchFlag).HasComment("Excel批次标记");
            entity.Property(e => e.ExcelFileName)
                .HasMaxLength(255)
                .HasComment("Excel文件名");
            entity.Property(e => e.HotelCode).HasComment("酒店代码");
            // HasDefaultValue(false) makes the database supply false whenever EF leaves the column
            // out of an insert, which EF does when the property holds its CLR default. Either way
            // a new row starts as not deleted. No query filter is configured on this flag, so
            // queries return deleted rows unless they filter them out.
            entity.Property(e => e.IsDelete)
                .HasDefaultValue(false)
                .HasComment("是否删除标记");
            entity.Property(e => e.MachineType)
                .HasComment("机型类型")
                .HasColumnName("Machine_Type");
            entity.Property(e => e.OrderNo)
                .HasMaxLength(255)
                .HasComment("订单号");
            entity.Property(e => e.ProductId).HasComment("ProductID");
            entity.Property(e => e.Remark).HasComment("备注信息");
            entity.Property(e => e.SecretKey)
                .HasMaxLength(255)
                .HasComment("设备密钥");
            entity.Property(e => e.UpdateTime)
                .HasComment("更新时间")
                .HasColumnType("timestamp(6) without time zone");
            entity.Property(e => e.UpdateTimeUnix).HasComment("更新时间（Unix时间戳）");
            entity.Property(e => e.Uuid)
                .HasMaxLength(64)
                .HasComment("设备唯一标识")
                .HasColumnName("UUID");
        });

        modelBuilder.Entity<EmqxLogininfo>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("emqx_logininfo_pkey");

            entity.ToTable("emqx_logininfo");

            entity.Property(e => e.Id).HasComment("主键ID").HasColumnName("ID");
            entity.Property(e => e.CreateTime)
                .HasComment("创建时间")
                .HasColumnType("timestamp(6) without time zone");
            entity.Property(e => e.CreateTimeUnix).HasComment("创建时间（Unix时间戳）");
            entity.Property(e => e.DeviceUuid)
                .HasMaxLength(64)
                .HasComment("设备UUID")
                .HasColumnName("DeviceUUID");
            entity.Property(e => e.PassWord)
                .HasMaxLength(255)
                .HasComment("密码");
            entity.Property(e => e.UpdateTime)
                .HasComment("更新时间")
                .HasColumnType("timestamp(6) without time zone");
            entity.Property(e => e.UpdateTimeUnix).HasComment("更新时间（Unix时间戳）");
            entity.Property(e => e.UserName)
                .HasMaxLength(255)
                .HasComment("用户名");
        });

        modelBuilder.Entity<MachineType>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("machine_type_pkey");

            entity.ToTable("machine_type");

            entity.Property(e => e.Id).HasComment("主键ID").HasColumnName("ID");
            entity.Property(e => e.ConnTypeName)
                .HasMaxLength(255)
                .HasComment("连接方式名称");
            entity.Property(e => e.CreateTime)
                .HasComment("创建时间")
                .HasColumnType("timestamp(6) without time zone");
            entity.Property(e => e.DeviceClass)
                .HasMaxLength(255)
                .HasComment("设备分类");
            entity.Property(e => e.DeviceInfo).HasComment("设备信息描述");
            entity.Property(e => e.DeviceTypeName)
                .HasMaxLength(255)
                .HasComment("设备类型名称");
            entity.Property(e => e.Image).HasComment("设备图片");
            entity.Property(e => e.IsDelete)
                .HasDefaultValue(false)
                .HasComment("是否删除标记");
            entity.Property(e => e.ProductId).HasComment("产品ID");
            entity.Property(e => e.UpdateTime)
                .HasComment("更新时间")
                .HasColumnType("timestamp(6) without time zone");
        });

        modelBuilder.Entity<MachineTypeFun>(entity =>
        {
            // The constraint name does not follow the table name here, so when matching this
            // mapping against the database it must be looked up as device_fun_pkey.
            entity.HasKey(e => e.Id).HasName("device_fun_pkey");

            entity.ToTable("machine_type_fun");

            // There is no HasColumnName here, so the column is Id, not ID as in most of the other
            // tables; role_fun_mapping follows the same rule.
            entity.Property(e => e.Id).HasComment("主键ID");
            entity.Property(e => e.CreateTime)
                .HasComment("创建时间")
                .HasColumnType("timestamp(6) without time zone");
            entity.Property(e => e.FunctionName)
                .HasMaxLength(255)
                .HasComment("功能名称");
            entity.Property(e => e.IsDelete)
                .HasDefaultValue(false)
                .HasComment("是否删除标记");
            // MachineTypeId refers to a machine type by value only. No relationship is configured,
            // so deleting or soft-deleting a machine type leaves these rows untouched.
            entity.Property(e => e.MachineTypeId).HasComment("机型类型ID");
        });

        modelBuilder.Entity<MqttMonitorDatum>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("mqtt_monitor_data_pkey");

            entity.ToTable("mqtt_monitor_data");

            // This table uses lowercase column names, so every property needs HasColumnName;
            // without it, the quoted mixed-case property name would not match the column.
            entity.Property(e => e.Id).HasComment("主键ID").HasColumnName("id");
            // Createtime holds the Unix form and CreatetimeD the timestamp form of the same
            // creation time. They are separate columns, so each must be filled on its own.
            entity.Property(e => e.Createtime)
                .HasComment("创建时间（Unix时间戳）")
                .HasColumnName("createtime");
            entity.Property(e => e.CreatetimeD)
                .HasComment("创建时间（日期时间格式）")
                .HasColumnType("timestamp(6) without time zone")
                .HasColumnName("createtime_d");
            entity.Property(e => e.Payload).HasComment("MQTT消息负载").HasColumnName("payload");
            entity.Property(e => e.Topic)
                .HasMaxLength(255)
                .HasComment("MQTT主题")
                .HasColumnName("topic");
        });

        modelBuilder.Entity<RoleFunMapping>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("role_fun_mapping_pkey");

            entity.ToTable("role_fun_mapping");

            entity.Property(e => e.Id).HasComment("主键ID");
            entity.Property(e => e.CreateTime)
                .HasComment("创建时间")
                .HasColumnType("timestamp(6) without time zone");
            // DeviceFunId and RoleId link a role to a function by value only. No unique index is
            // configured, so the model does not stop the same pair from being stored twice.
            entity.Property(e => e.DeviceFunId).HasComment("设备功能ID");
            entity.Property(e => e.IsDelete)
                .HasDefaultValue(false)
                .HasComment("是否删除标记");
            entity.Property(e => e.RoleId).HasComment("角色ID");
        });

        modelBuilder.Entity<Roleinfo>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("roleinfo_pkey");

            entity.ToTable("roleinfo");

            entity.Property(e => e.Id).HasComment("主键ID").HasColumnName("ID");
            entity.Property(e => e.CreateTime)
                .HasComment("创建时间")
                .HasColumnType("timestamp(6) without time zone");
            entity.Property(e => e.DeviceLicense)
                .HasMaxLength(255)
                .HasComment("设备权限");
            entity.Property(e => e.IsDelete)
                .HasDefaultValue(false)
                .HasComment("是否删除标记");
            entity.Property(e => e.Permission)
                .HasMaxLength(255)
                .HasComment("页面权限");
            entity.Property(e => e.Rolename)
                .HasMaxLength(255)
                .HasComment("角色名称");
            entity.Property(e => e.UpdateTime)
                .HasComment("更新时间")
                .HasColumnType("timestamp(6) without time zone");
        });

        modelBuilder.Entity<TcpCloseDatum>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("tcp_close_data_pkey");

            entity.ToTable("tcp_close_data");

            entity.Property(e => e.Id).HasComment("主键ID").HasColumnName("ID");
            entity.Property(e => e.ClientId).HasComment("客户端ID").HasColumnName("ClientID");
            // Underscored column names such as Close_Reason differ from their property names, so
            // each one needs its own HasColumnName, and the casing must match the table exactly.
            entity.Property(e => e.CloseReason)
                .HasMaxLength(255)
                .HasComment("关闭原因")
                .HasColumnName("Close_Reason");
            entity.Property(e => e.CreatetimeUnix)
                .HasComment("创建时间（Unix时间戳）")
                .HasColumnName("Createtime_Unix");
            entity.Property(e => e.DataTakeOutTime)
                .HasComment("数据提取时间")
                .HasColumnType("timestamp(6) without time zone");
            entity.Property(e => e.RealAddress)
                .HasMaxLength(255)
                .HasComment("真实地址");
            entity.Property(e => e.WwwIp)
                .HasMaxLength(255)
                .HasComment("服务器IP地址")
                .HasColumnName("WWW_IP");
            entity.Property(e => e.WwwPort)
                .HasComment("服务器端口")
                .HasColumnName("WWW_Port");
        });

        modelBuilder.Entity<TcpConnDatum>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("tcp_conn_data_pkey");

            entity.ToTable("tcp_conn_data");

            entity.Property(e => e.Id).HasComment("主键ID").HasColumnName("ID");
            entity.Property(e => e.ClientId).HasComment("客户端ID").HasColumnName("ClientID");
            entity.Property(e => e.ConnectTime)
                .HasComment("连接时间")
                .HasColumnType("timestamp without time zone");
            entity.Property(e => e.ConnectTimeUnix)
                .HasComment("连接时间（Unix时间戳）")
                .HasColumnName("ConnectTime_Unix");
            entity.Property(e => e.RealAddress)
                .HasMaxLength(255)
                .HasComment("真实地址");
            entity.Property(e => e.WwwIp)
                .HasMaxLength(255)
                .HasComment("服务器IP地址")
                .HasColumnName("WWW_IP");
            entity.Property(e => e.WwwPort)
                .HasComment("服务器端口")
                .HasColumnName("WWW_Port");
        });

        modelBuilder.Entity<TcpHeartbeatDatum>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("tcp_heartbeat_data_pkey");

            entity.ToTable("tcp_heartbeat_data");

            entity.Property(e => e.Id).HasComment("主键ID").HasColumnName("ID");
            // The column name must stay exactly adc_original_valuue, lowercase with underscores,
            // unlike the mixed-case columns around it. The property can be renamed freely, but
            // this string must keep matching the table's column.
            entity.Property(e => e.AdcOriginalValuue)
                .HasMaxLength(32)
                .HasComment("ADC原始值")
                .HasColumnName("adc_original_valuue");
            // Most readings in this table allow 255 characters, while the ADC value and the error
            // code allow only 32, so a long error text that fits elsewhere fails on insert here.
            entity.Property(e => e.AnyHuman)
                .HasMaxLength(255)
                .HasComment("是否有人");
            entity.Property(e => e.BgValue)
                .HasMaxLength(255)
                .HasComment("背景值")
                .HasColumnName("Bg_Value");
            entity.Property(e => e.CreateTime)
                .HasComment("创建时间")
                .HasColumnType("timestamp(6) without time zone");
            entity.Property(e => e.DeviceId)
                .HasMaxLength(255)
                .HasComment("设备ID");
            entity.Property(e => e.DiffValue)
                .HasMaxLength(255)
                .HasComment("差值")
                .HasColumnName("Diff_Value");
            entity.Property(e => e.EnvValue)
                .HasMaxLength(255)
                .HasComment("环境值")
                .HasColumnName("Env_Value");
            entity.Property(e => e.ErrorCode)
                .HasMaxLength(32)
                .HasComment("错误代码")
                .HasColumnName("error_code");
            entity.Property(e => e.GuZhangCheck)
                .HasMaxLength(255)
                .HasComment("故障检查")
                .HasColumnName("GuZhang_Check");
            entity.Property(e => e.Humidity)
                .HasMaxLength(255)
                .HasComment("湿度");
            entity.Property(e => e.McuT)
                .HasMaxLength(255)
                .HasComment("MCU温度")
                .HasColumnName("MCU_T");
            entity.Property(e => e.NongDuBaiFenBi)
                .HasMaxLength(255)
                .HasComment("浓度百分比")
                .HasColumnName("NongDu_BaiFenBi");
            // OriginalDataId refers to a raw data record by value only, so EF neither loads nor
            // checks the record it names.
            entity.Property(e => e.OriginalDataId)
                .HasComment("原始数据ID")
                .HasColumnName("OriginalDataID");
            entity.Property(e => e.RealTimeValue)
                .HasMaxLength(255)
                .HasComment("实时值")
                .HasColumnName("RealTime_Value");
            entity.Property(e => e.StableStatus)
                .HasMaxLength(255)
                .HasComment("稳定状态")
                .HasColumnName("Stable_Status");
            entity.Property(e => e.Temperature)
                .HasMaxLength(255)
                .HasComment("温度");
            entity.Property(e => e.ThresholdValue1)
                .HasMaxLength(255)
                .HasComment("阈值1")
                .HasColumnName("Threshold_Value1");
            entity.Property(e => e.ThresholdValue2)
                .HasMaxLength(255)
                .HasComment("阈值2")
                .HasColumnName("Threshold_Value2");
            entity.Property(e => e.WorkStatus)
                .HasMaxLength(255)
                .HasComment("工作状态")
                .HasColumnName("Work_Status");
        });

        modelBuilder.Entity<TcpReceiveDatum>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("tcp_receive_data_pkey");

            entity.ToTable("tcp_receive_data");

            entity.Property(e => e.Id).HasComment("主键ID").HasColumnName("ID");
            entity.Property(e => e.ClientId).HasComment("客户端ID").HasColumnName("ClientID");
            entity.Property(e => e.CommandType).HasComment("命令类型");
            // DencryptData and OriginalData have no length limit, so the columns generated for
            // them are unbounded, and one row can hold both forms of the same message.
            entity.Property(e => e.DencryptData).HasComment("解密后数据");
            entity.Property(e => e.EndPoint)
                .HasMaxLength(255)
                .HasComment("端点地址");
            entity.Property(e => e.InsertDate)
                .HasComment("插入日期")
                .HasColumnType("timestamp(6) without time zone");
            // InsertDate and InsertUnix record the same insert moment in two separate columns, and
            // code that writes a row must fill both.
            entity.Property(e => e.InsertUnix).HasComment("插入时间（Unix时间戳）");
            entity.Property(e => e.OriginalData).HasComment("原始数据");
        });

        modelBuilder.Entity<TcpSendDatum>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("tcp_send_data_pkey");

            entity.ToTable("tcp_send_data");

            // The identity is cyclic here as well. Once the sequence reaches its maximum it
            // restarts at its minimum, and an insert then fails on tcp_send_data_pkey if the old
            // row with that ID still remains.
            entity.Property(e => e.Id)
                .HasComment("主键ID")
                .HasIdentityOptions(null, null, null, null, true, null)
                .HasColumnName("ID");
            entity.Property(e => e.ClientId).HasComment("客户端ID").HasColumnName("ClientID");
            // CommandType is capped at 16 characters here but has no limit in tcp_receive_data. A
            // 20-character command type therefore saves there but fails when written to this
            // table.
            entity.Property(e => e.CommandType)
                .HasMaxLength(16)
                .HasComment("命令类型");
            entity.Property(e => e.CreateTime)
                .HasComment("创建时间")
                .HasColumnType("timestamp without time zone");
            entity.Property(e => e.CreateTimeUnix)
                .HasComment("创建时间（Unix时间戳）")
                .HasColumnName("CreateTime_Unix");
            entity.Property(e => e.SendData).HasComment("发送数据");
        });

        modelBuilder.Entity<TcpUserDevOperationLog>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("tcp_user_dev_operation_log_pkey");

            entity.ToTable("tcp_user_dev_operation_log");

            // The identity is cyclic, so after a wrap a new log entry can collide with an old one
            // that still holds the same ID.
            entity.Property(e => e.Id)
                .HasComment("主键ID")
                .HasIdentityOptions(null, null, null, null, true, null)
                .HasColumnName("ID");
            entity.Property(e => e.Action).HasComment("操作动作");
            entity.Property(e => e.ClientId).HasComment("客户端ID").HasColumnName("ClientID");
            entity.Property(e => e.CreateTime)
                .HasComment("创建时间")
                .HasColumnType("timestamp without time zone");
            entity.Property(e => e.Remark).HasComment("备注信息");
            // User_ID links a log entry to a user by value only, so removing a user does not
            // remove or alter these log rows.
            entity.Property(e => e.UserId).HasComment("用户ID").HasColumnName("User_ID");
            entity.Property(e => e.UserIp)
                .HasMaxLength(255)
                .HasComment("用户IP地址")
                .HasColumnName("User_IP");
            entity.Property(e => e.UserLocation)
                .HasMaxLength(255)
                .HasComment("用户位置")
                .HasColumnName("User_Location");
            entity.Property(e => e.UserSystem)
                .HasMaxLength(255)
                .HasComment("用户系统信息")
                .HasColumnName("User_System");
        });

        modelBuilder.Entity<Userinfo>(entity =>
        {
            entity.HasKey(e => e.Id).HasName("userinfo_pkey");

            entity.ToTable("userinfo");

            entity.Property(e => e.Id).HasComment("主键ID").HasColumnName("ID");
            entity.Property(e => e.CompanyName)
                .HasMaxLength(255)
                .HasComment("公司名称");
            entity.Property(e => e.CreateTime)
                .HasComment("创建时间")
                .HasColumnType("timestamp(6) without time zone");
            entity.Property(e => e.IsDelete)
                .HasDefaultValue(false)
                .HasComment("是否删除标记");
            entity.Property(e => e.Mobile)
                .HasMaxLength(255)
                .HasComment("手机号码");
            entity.Property(e => e.PassWord)
                .HasMaxLength(255)
                .HasComment("密码");
            entity.Property(e => e.Permission)
                .HasMaxLength(255)
                .HasComment("权限信息");
            entity.Property(e => e.PswEncryption)
                .HasMaxLength(255)
                .HasComment("密码加密密钥");
            entity.Property(e => e.RealName)
                .HasMaxLength(255)
                .HasComment("真实姓名");
            // RoleId refers to roleinfo by value only. There is no navigation, so loading a user
            // never loads its role, and a RoleId that matches no role is still accepted.
            entity.Property(e => e.RoleId).HasComment("角色ID");
            entity.Property(e => e.UpdateTime)
                .HasComment("更新时间")
                .HasColumnType("timestamp(6) without time zone");
            entity.Property(e => e.UserName)
                .HasMaxLength(255)
                .HasComment("用户名");
        });
    }
}
