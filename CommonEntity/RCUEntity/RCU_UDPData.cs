using MessagePack;
using Orleans;
namespace CommonEntity.RCUEntity
{
    /// <summary>
    /// rcu数据
    /// </summary>
    public class RCU_UDPData
    {
        /// <summary>
        ///设备taidnumhex
        /// </summary>
        public byte[] hostnum { get; set; }

        /// <summary>
        /// 设备端口
        /// </summary>
        public byte[] endpoint { get; set; }


        /// <summary>
        /// rcu  数据
        /// </summary>
        public byte[] data { get; set; }


        /// <summary>
        /// ithub  发送  时时间
        /// </summary>
        public long? currenttimestamp { get; set; }


    }


    /// <summary>
    /// Key and Id numbers must stay paired and must never be renumbered or reused, since payloads
    /// are decoded by index. Immutable lets Orleans skip copying, so an instance must not be
    /// changed after it is sent.
    /// </summary>
    [MessagePackObject(false)]
    [GenerateSerializer]
    [Immutable]
    public class RCU_UDPData_With_String
    {
        /// <summary>
        ///设备taidnumhex
        /// </summary>
        [Key(0)]
        [Id(0)]
        public string hostnum { get; set; }


        /// <summary>
        /// 设备端口
        /// </summary>
        [Key(1)]
        [Id(1)]
        public string endpoint { get; set; }


        /// <summary>
        /// rcu  数据
        /// </summary>
        [Key(2)]
        [Id(2)]
        public byte[] data { get; set; }


        /// <summary>
        /// ithub  发送  时时间
        /// </summary>
        [Key(3)]
        [Id(3)]
        public long? currenttimestamp { get; set; }


    }
}
