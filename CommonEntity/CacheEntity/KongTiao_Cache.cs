/*
 * Seven integer readings held in a MemoryPack-serializable cache entry; the source generator
 * serializes each public property in declaration order, so reordering them changes the binary
 * layout.
 */
using MemoryPack;

namespace CommonEntity.CacheEntity
{
    [MemoryPackable]
    public partial class KongTiao_Cache
    {
        public virtual int Status { get; set; }

        public virtual int CurrentTemp { get; set; }

        public virtual int SettingTemp { get; set; }

        public virtual int FanSpeed { get; set; }

        public virtual int Mode { get; set; }

        public virtual int Valve { get; set; }

        public virtual int Time { get; set; }
    }
}
