using MemoryPack;
using System;

namespace CommonEntity.CacheEntity
{
    [MemoryPackable]
    public partial class NengHao_Cache
    {
        /// <summary>
        /// 电压
        /// </summary>
        public double V { get; set; }
        /// <summary>
        /// 电流
        /// </summary>
        public double A { get; set; }
        /// <summary>
        /// 有功功率
        /// </summary>
        public double P { get; set; }
        /// <summary>
        /// 单间时间能耗
        /// </summary>
        public double KW_H { get; set; }
        /// <summary>
        /// 累计能耗
        /// </summary>
        public double Sum_KW_H { get; set; }
        /// <summary>
        /// CreateTime is a plain long, unlike ReportTime, which holds the time the device report
        /// was recorded on the PC; nothing here fixes its unit.
        /// </summary>
        public long CreateTime { get; set; }
        /// <summary>
        /// 设备上报PC记录时间
        /// </summary>
        public DateTime ReportTime { get; set; }
    }

}
