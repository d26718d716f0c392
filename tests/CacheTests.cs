/*
 * Two xUnit tests over the cache layer. The first writes one entry, runs the CacheSave job, and
 * checks that the store's last checkpointed version has moved past its earlier value. The second
 * writes two MyData_Cache values to one stream with MyValueSerializer and reads them back in the
 * same order.
 */
using Common.Cache;
using CommonEntity.CacheEntity;
using NewCRICS.Jobs;
using Xunit;

namespace NewCRICS.Tests
{
    public class CacheTests
    {
        [Fact]
        public async Task CacheSave_TakesCheckpoint()
        {
            // A fresh Guid key per run keeps this write from overwriting an entry left by another
            // test.
            await Cache.SetCache("CacheSave:" + Guid.NewGuid().ToString("N"), new MyData_Cache { Version = "1A" });
            long before = Cache.store.LastCheckpointedVersion;

            await new CacheSave().Execute(null!);

            // The check is strictly greater, so a job run that leaves the checkpointed version
            // unchanged fails.
            Assert.True(Cache.store.LastCheckpointedVersion > before);
        }

        [Fact]
        public void MyValueSerializer_ReadsBackValuesInOrder()
        {
            // The first value fills nested objects and list entries so their fields must survive
            // the round trip, while the second leaves them at their defaults.
            var first = new MyData_Cache
            {
                HotelCode = 1001,
                HostNumber = "001",
                Version = "1A",
                TanDaRen = { CarbonVIP_Status = 2 },
                PMS_RoomStatus = { PMSStatus = 3 },
                TakeCardInfo = { TakeCardStatus = 1, IdentityInfo = 4, NOCardInfo = 5 },
                Device_Cache_List = { new NormalDevice_Cache { HostID = 7, Status = 1, Brightness = 80, UpdateTime = new DateTime(2026, 12, 13, 8, 0, 0) } },
                KongTiaoInfo_List = { new KongTiao_Cache { Status = 1, CurrentTemp = 26, SettingTemp = 24, FanSpeed = 2, Mode = 1 } },
            };
            var second = new MyData_Cache { HotelCode = 1002, RoomNumber = "8808", IsTakeCard = true };

            var serializer = new MyValueSerializer<MyData_Cache>();
            var stream = new MemoryStream();
            serializer.BeginSerialize(stream);
            serializer.Serialize(ref first);
            serializer.Serialize(ref second);
            serializer.EndSerialize();

            // The stream must be rewound, or reading would start at the end of what was just
            // written.
            stream.Position = 0;
            serializer.BeginDeserialize(stream);
            serializer.Deserialize(out var readFirst);
            serializer.Deserialize(out var readSecond);
            serializer.EndDeserialize();

            // Strict equivalence compares every public member, nested objects and list elements
            // included.
            Assert.Equivalent(first, readFirst, strict: true);
            Assert.Equivalent(second, readSecond, strict: true);
        }
    }
}
