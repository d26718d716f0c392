/*
 * The test builds the PostgresContext schema on a live Postgres server and writes one Deviceinfo
 * and one TcpSendDatum through one context. It then reads them back through a second context,
 * checking the values written, the IsDelete default and the generated Id.
 */
using Microsoft.EntityFrameworkCore;
using MySQLAccess.PGModels;
using Xunit;

namespace NewCRICS.Tests
{
    public class PostgresContextTests
    {
        /// <summary>
        /// NEWCRICS_POSTGRES, else the local server that .ci/run sets up.
        /// </summary>
        private static readonly string ConnectionString = Environment.GetEnvironmentVariable("NEWCRICS_POSTGRES")
            ?? "Host=127.0.0.1;Port=5432;Database=newcrics_test;Username=newcrics;Password=newcrics";

        [Fact]
        public void PostgresContext_CreatesSchemaAndReadsBackRows()
        {
            var options = new DbContextOptionsBuilder<PostgresContext>().UseNpgsql(ConnectionString).Options;
            // The 123 ms part makes the CreateTime equality check fail if the stored timestamp
            // loses sub-second precision.
            var createTime = new DateTime(2026, 12, 13, 8, 30, 0, 123);
            using (var db = new PostgresContext(options))
            {
                // Dropping and recreating the database leaves only this test's rows, which the
                // Single calls below depend on.
                db.Database.EnsureDeleted();
                db.Database.EnsureCreated();
                db.Deviceinfos.Add(new Deviceinfo { ClientId = 1001, Uuid = "UUID-1001", DeviceName = "RCU 8808", HotelCode = 1001, CreateTime = createTime });
                db.TcpSendData.Add(new TcpSendDatum { ClientId = 1001, SendData = "AA55340A", CommandType = "0x34" });
                db.SaveChanges();
            }

            // A new context makes the reads come from the database instead of entities the first
            // context still tracks.
            using (var db = new PostgresContext(options))
            {
                var device = db.Deviceinfos.Single();
                Assert.Equal(1001, device.ClientId);
                Assert.Equal("UUID-1001", device.Uuid);
                Assert.Equal("RCU 8808", device.DeviceName);
                Assert.Equal(1001, device.HotelCode);
                Assert.Equal(createTime, device.CreateTime);
                // IsDelete is never set on write, so this checks that it reads back as false.
                Assert.Equal(false, device.IsDelete);

                var send = db.TcpSendData.Single();
                // Id is not set on write, so a positive value shows the database assigned it.
                Assert.True(send.Id > 0);
                Assert.Equal(1001, send.ClientId);
                Assert.Equal("AA55340A", send.SendData);
            }
        }
    }
}
