using LogCap.Common;
using Xunit;

namespace NewCRICS.Tests
{
    public class ReadConfigTests
    {
        [Fact]
        public void Ports_KeepTheirDefaultsWhenNotSet()
        {
            // The appsettings.json beside the tests sets neither port.
            var config = new ReadConfig();

            Assert.Equal(3339, config.monitor_server_port);
            Assert.Equal(1883, config.MQTT_ServerPort);
        }
    }
}
