/*
 * Holds one room's cached state as a MemoryPack-serializable object, grouping scalar identifiers
 * with nested cache objects and lists of NormalDevice_Cache and KongTiao_Cache entries.
 */
using MemoryPack;
using System;
using System.Collections.Generic;

namespace CommonEntity.CacheEntity
{
    [MemoryPackable]
    public partial class MyData_Cache
    {
        public long HotelCode { get; set; }
        public string HostNumber { get; set; }
        public string RoomNumber { get; set; }
        public string Mac { get; set; }
        public string EndPoint { get; set; }
        public string Version { get; set; }
        public bool IsTakeCard { get; set; }
        /// <summary>
        /// The nested objects and lists start as empty instances, so code that reads a newly
        /// constructed object need not check them for null.
        /// </summary>
        public Carbon_Cache TanDaRen { get; set; } = new Carbon_Cache();
        public PMS_RoomStatus PMS_RoomStatus { get; set; } = new PMS_RoomStatus();
        public TakeCard_Cache TakeCardInfo { get; set; } = new TakeCard_Cache();
        public List<NormalDevice_Cache> Device_Cache_List { get; set; } = new List<NormalDevice_Cache>();
        public List<KongTiao_Cache> KongTiaoInfo_List { get; set; } = new List<KongTiao_Cache>();
    }
}
