/*
 * Wraps one byte PMS status for MemoryPack serialization as part of MyData_Cache.
 */
using MemoryPack;

namespace CommonEntity.CacheEntity
{
    [MemoryPackable]
    public partial class PMS_RoomStatus
    {
        public byte PMSStatus { get; set; }
    }
}
