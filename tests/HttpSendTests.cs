/*
 * The test starts an HttpListener on HttpSend.debug_log_report_url and calls SendLog. It then
 * checks that the form-encoded body carries the topic and a JSON payload with the hotel code, room
 * number and hex data that were passed.
 */
using System.Net;
using System.Web;
using LogCap.Common;
using Newtonsoft.Json.Linq;
using Xunit;

namespace NewCRICS.Tests
{
    public class HttpSendTests
    {
        [Fact]
        public async Task SendLog_PostsTopicAndValues()
        {
            using var listener = new HttpListener();
            listener.Prefixes.Add(HttpSend.debug_log_report_url);
            listener.Start();

            HttpSend.SendLog("0x34", 1001, 7, "8808", "001", "www-host", 3341, "lan-host", 3342, "00-11-22", "receive", "AA55340A");

            // The 30-second limit makes a send that never arrives fail instead of hanging.
            var context = await listener.GetContextAsync().WaitAsync(TimeSpan.FromSeconds(30));
            string body = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
            context.Response.Close();

            // The body is a URL-encoded form, and its payload field is a JSON string.
            var form = HttpUtility.ParseQueryString(body);
            Assert.Equal("debug_log_report", form["topic"]);
            var payload = JObject.Parse(form["payload"]!);
            Assert.Equal(1001, (long)payload["hotel_code"]!);
            Assert.Equal("8808", (string)payload["roomnumber"]);
            Assert.Equal("AA55340A", (string)payload["dataHex"]);
        }
    }
}
