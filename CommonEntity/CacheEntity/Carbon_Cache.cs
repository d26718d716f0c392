/*
 * MemoryPack-serializable cache entity that holds a single integer status value.
 */
using MemoryPack;

namespace CommonEntity.CacheEntity
{
    [MemoryPackable]
    public partial class Carbon_Cache
    {
        public int CarbonVIP_Status { get; set; }
    }
}
