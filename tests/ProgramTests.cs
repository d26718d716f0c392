using Common.Cache;
using CommonEntity.RCUEntity;
using IOT_JieKou;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

// One after another: the silo's ports are fixed, and the CacheSave test reads the store's version,
// which the started Program's own Quartz job would move too.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NewCRICS.Tests
{
    /// <summary>
    /// Starts the real Program, so its own Orleans silo, Quartz job and MVC routes run.
    /// </summary>
    public class ProgramTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly WebApplicationFactory<Program> _factory;

        public ProgramTests(WebApplicationFactory<Program> factory)
        {
            _factory = factory;
        }

        /// <summary>
        /// 2 header, 2 length, 4 fixed bytes, the command, 2 frame, 2 hotel code and 2 mac bytes,
        /// the payload, then 2 CRC bytes.
        /// </summary>
        private static byte[] Packet(byte cmd, byte[] payload) =>
            [0xAA, 0x55, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, cmd, 0x01, 0x00, 0xE9, 0x03, 0x01, 0x02, .. payload, 0x00, 0x00];

        private Task TongXin(string key, byte[] data) =>
            _factory.Services.GetRequiredService<IGrainFactory>().GetGrain<IDataTran>(key)
                .TongXin(new RCU_UDPData_With_String { endpoint = key, hostnum = key, data = data }).AsTask();

        [Fact]
        public async Task TongXin_ParsesDeviceReportIntoCache()
        {
            string key = "127.0.0.1:" + Guid.NewGuid().ToString("N");
            byte[] payload =
            [
                0x1A, 0x01, 0x02, 0x03,
                0xFF, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                0x04, 0x05,
                0x02,
                0x07, 0x01, 0x00, 0x00, 0x02, 0x00, 0x3C,
                0x39, 0x01, 0x02, 0x00, 0x10, 0x9A, 0x15, 0x00, 0x00, 0xF4, 0x01, 0x00, 0x00, 0xD4, 0x30, 0x00, 0x00, 0x10, 0x27, 0x00, 0x00,
            ];
            await TongXin(key, Packet(0x34, payload));

            var cache = await Cache.GetCache(key);
            Assert.NotNull(cache);
            Assert.Equal("1A", cache.Version);
            Assert.Equal(1, cache.TakeCardInfo.TakeCardStatus);
            Assert.Equal(2, cache.TakeCardInfo.IdentityInfo);
            Assert.Equal(3, cache.TakeCardInfo.NOCardInfo);
            Assert.Equal(4, cache.PMS_RoomStatus.PMSStatus);
            Assert.Equal(5, cache.TanDaRen.CarbonVIP_Status);

            // A packet too short to slice fails to the caller, and it and a command that is not
            // parsed both leave no entry.
            string shortKey = "127.0.0.1:" + Guid.NewGuid().ToString("N");
            await Assert.ThrowsAsync<ArgumentOutOfRangeException>(() => TongXin(shortKey, Packet(0x34, [])[..16]));
            Assert.Null(await Cache.GetCache(shortKey));

            string otherKey = "127.0.0.1:" + Guid.NewGuid().ToString("N");
            await TongXin(otherKey, Packet(0x32, payload));
            Assert.Null(await Cache.GetCache(otherKey));
        }

        [Fact]
        public async Task HomePages_AreServed()
        {
            var client = _factory.CreateClient();

            Assert.Contains("RCU control-unit service", await client.GetStringAsync("/"));
            Assert.Contains("<h1>Privacy</h1>", await client.GetStringAsync("/Home/Privacy"));
            string error = await client.GetStringAsync("/Home/Error");
            Assert.Contains("<h1>Error</h1>", error);
            Assert.Contains("Request ID:", error);
        }
    }
}
