/*
 * Keeps a process-wide key/value cache in a FASTER store whose log and object log live on disk,
 * with values written through MemoryPack. The static constructor opens the store, asks it to
 * recover the latest checkpoint, puts five sessions into a shared bag and starts a one-minute
 * timer that takes full fold-over checkpoints. SetCache and GetCache each take a session from the
 * bag, run one upsert or read, and put the session back. When the bag is empty they create a new
 * session and add it afterwards, so the pool grows under concurrent load.
 */
using System;
using System.Threading.Tasks;
using FASTER.core;
using System.Collections.Concurrent;
using System.Timers;
using CommonEntity.CacheEntity;

namespace Common.Cache
{
    #region Faster缓存
    /// <summary>
    /// All members are static, so the first touch of the class runs the static constructor, which
    /// opens the store and starts the timer.
    /// </summary>
    public class Cache
    {
        private static System.Timers.Timer _checkpointTimer;
        public static FasterKVSettings<string, MyData_Cache> settings { get; set; }
        public static FasterKV<string, MyData_Cache> store { get; set; }
        /// <summary>
        /// TryTake removes a session from the bag, so a session is held by one caller until it is
        /// added back.
        /// </summary>
        public static ConcurrentBag<ClientSession<string, MyData_Cache, MyData_Cache, MyData_Cache, Empty, IFunctions<string, MyData_Cache, MyData_Cache, MyData_Cache, Empty>>> _sessions;

        static Cache()
        {
            _sessions = new ConcurrentBag<ClientSession<string, MyData_Cache, MyData_Cache, MyData_Cache, Empty, IFunctions<string, MyData_Cache, MyData_Cache, MyData_Cache, Empty>>>();
            // TryRecoverLatest makes the store restore from the newest checkpoint it finds. The
            // object log holds the serialized MyData_Cache values.
            settings = new FasterKVSettings<string, MyData_Cache>
            {
                LogDevice = Devices.CreateLogDevice("c:/youtemp/log"),
                ObjectLogDevice = Devices.CreateLogDevice("c:/youtemp/obj"),
                TryRecoverLatest = true,
                ValueSerializer = () => new MyValueSerializer<MyData_Cache>()
            };
            store = new FasterKV<string, MyData_Cache>(settings);
            // Five sessions are created up front so early callers find a pooled session instead of
            // creating one.
            var session1 = store.NewSession(new SimpleFunctions<string, MyData_Cache>());
            var session2 = store.NewSession(new SimpleFunctions<string, MyData_Cache>());
            var session3 = store.NewSession(new SimpleFunctions<string, MyData_Cache>());
            var session4 = store.NewSession(new SimpleFunctions<string, MyData_Cache>());
            var session5 = store.NewSession(new SimpleFunctions<string, MyData_Cache>());
            _sessions.Add(session1);
            _sessions.Add(session2);
            _sessions.Add(session3);
            _sessions.Add(session4);
            _sessions.Add(session5);



            // Elapsed fires every 60000 ms for as long as the process runs, because the timer is
            // started and never stopped.
            _checkpointTimer = new System.Timers.Timer();
            _checkpointTimer.Interval = 60000; // 设置间隔为60000毫秒（1分钟）
            _checkpointTimer.Elapsed += new ElapsedEventHandler(_checkpointTimer_Elapsed); // 注册事件处理程序
            _checkpointTimer.Start(); // 开始计时


        }

        /// <summary>
        /// Any exception from the checkpoint is caught and dropped, so a failed checkpoint only
        /// means the data on disk is older. A FoldOver checkpoint flushes the in-memory log to the
        /// log device.
        /// </summary>
        private static async void _checkpointTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                //检查点序列化 定时器将数据持久化到磁盘 
                if (_sessions != null)
                {
                    await store.TakeFullCheckpointAsync(CheckpointType.FoldOver);
                }

            }
            catch (Exception)
            {


            }

        }

        public static async Task SetCache(string Key, MyData_Cache ValueData)
        {
            if (_sessions.TryTake(out var TakeSession))
            {
                TakeSession.Upsert(ref Key, ref ValueData);
                // Waits until this session's pending operations finish; only then does the session
                // go back to the bag, so no other caller uses it meanwhile.
                await TakeSession.CompletePendingAsync();
                _sessions.Add(TakeSession);
            }
            else
            {
                // This session writes and goes straight into the bag, which leaves the pool one
                // session larger.
                var newSession = store.NewSession(new SimpleFunctions<string, MyData_Cache>());
                newSession.Upsert(ref Key, ref ValueData);
                _sessions.Add(newSession);

            }

        }

        public static async Task<MyData_Cache> GetCache(string Key)
        {
            MyData_Cache output = null;
            if (_sessions.TryTake(out var TakeSession))
            {
                // Refresh lets this session keep its epoch current with the store before the read.
                TakeSession.Refresh();
                // Complete() yields the status and the value. The status is discarded, and only
                // the value reaches the caller.
                var (status, o) = (await TakeSession.ReadAsync(ref Key)).Complete();
                _sessions.Add(TakeSession);
                output = o;
            }
            else
            {
                //当会话池为空时就快速创建一个新的会话
                var newSession = store.NewSession(new SimpleFunctions<string, MyData_Cache>());
                var (status, o) = (await newSession.ReadAsync(ref Key)).Complete();
                _sessions.Add(newSession);
                output = o;
            }

            return output;

        }



    }


    /// <summary>
    /// 注意：FASTER里面很多类加泛型的，用泛型的原因是这样会使类型不会影响核心传递，传递对象后装箱拆箱。
    /// 用VALUE类型就会导致value传递，
    /// 影响性能，导致异步了
    /// </summary>
    public class MyValueSerializer<T> : BinaryObjectSerializer<T>
    {
        /// <summary>
        /// Each value is framed as a 4-byte length followed by the MemoryPack bytes. For example, a
        /// 10-byte payload is written as 10 and then the 10 bytes. Deserialize reads this exact
        /// layout, so the two methods must change together.
        /// </summary>
        public override void Serialize(ref T value)
        {
            var buffer = MemoryPack.MemoryPackSerializer.Serialize(value); // 使用MemoryPack序列化对象
            writer.Write(buffer.Length); // 写入序列化数据的长度
            writer.Write(buffer); // 写入序列化数据
        }

        public override void Deserialize(out T value)
        {
            var length = reader.ReadInt32(); // 读取序列化数据的长度
            var buffer = reader.ReadBytes(length); // 读取序列化数据
            value = MemoryPack.MemoryPackSerializer.Deserialize<T>(buffer); // 使用MemoryPack反序列化为对象
        }
    }


    #endregion

}
