/*
 * Holds three byte-valued card fields for MemoryPack serialization; MyData_Cache carries one
 * instance as TakeCardInfo.
 */
using MemoryPack;

namespace CommonEntity.CacheEntity
{
    [MemoryPackable]
    public partial class TakeCard_Cache
    {
        public byte TakeCardStatus { get; set; }
        public byte IdentityInfo { get; set; }
        public byte NOCardInfo { get; set; }
    }
}
