/*
 * Holds one device's cached host ID, status and brightness, serializable by MemoryPack; every
 * property is virtual, so a subclass may override it.
 */
using MemoryPack;
using System;

namespace CommonEntity.CacheEntity
{
    [MemoryPackable]
    public partial class NormalDevice_Cache
    {
        public virtual int HostID { get; set; }
        public virtual int Status { get; set; }
        public virtual int Brightness { get; set; }
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public virtual DateTime? UpdateTime { get; set; }
    }
}
