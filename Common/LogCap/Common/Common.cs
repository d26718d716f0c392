/*
 * Holds shared pieces of the log-capture service: fixed cache-key names, an HTTP sender for log
 * records, and settings read once from appsettings.json. ReadConfig.Instance is built when that
 * type is first used. HttpSend copies the report URL and topic from it when HttpSend is first
 * used, so the settings must load before any log is sent. The SendLog method packs one record into
 * JSON and posts it together with a topic as form fields. Port settings fall back to fixed
 * defaults when they are missing or not numeric.
 */
using System;
using System.IO;
using Microsoft.Extensions.Configuration;
using System.Runtime.Serialization.Json;
using Microsoft.Extensions.Configuration.Json;
using Newtonsoft.Json;
using CSRedis;
using RestSharp;

namespace LogCap.Common
{
    #region 缓存Key
    /// <summary>
    /// These are mutable static fields, so an assignment anywhere changes the key for every user in
    /// the process.
    /// </summary>
    public class CacheKey
    {
        public static string RoomIP_Port_Prefix = "Log_IP_Port";
        public static string Key = "monitor_host";

        /// <summary>
        /// 监听日志前缀
        /// </summary>
        public static string MonitorLogPrefix = "AllLogKey_";

        public static string MQTTValidatePrefix = "MQTTValidatePrefix_";

        public static string DeviceInfo = "DeviceInfo";
    }

    #endregion

    #region 通过HTTP调用将信息发送到 站点
    public class HttpSend
    {
        /// <summary>
        /// These values are read once at type initialization, so later changes to the configuration
        /// are not seen.
        /// </summary>
        public static readonly string debug_log_report_url = ReadConfig.Instance.get_debug_log_report_url;
        public static readonly string debug_log_report_mqtt_topic = ReadConfig.Instance.get_debug_log_report_mqtt_topic;
        /// <summary>
        /// One client is shared by all calls, and its base URL is fixed when HttpSend initializes.
        /// </summary>
        public static RestClient client = new RestClient(debug_log_report_url);
        /// <summary>
        /// Being async void, callers cannot await this method or see its errors. Every exception is
        /// caught and printed to the console.
        /// </summary>
        public static async void SendLog(string MyCommandType, long hotel_code, int host_id, string roomnumber, string hostnumber, string WWW_IP, int WWW_Port, string lan_ip, int lan_port, string mac, string send_or_receive, string dataHex)
        {
            try
            {

                // The timestamp uses local time with millisecond precision.
                string timestamp1 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                // JSON property names come from the anonymous-type member names, such as
                // "hotel_code" and "timestamp1".
                var data = new { MyCommandType, hotel_code, host_id, roomnumber, hostnumber, WWW_IP, WWW_Port, lan_ip, lan_port, mac, send_or_receive, dataHex, timestamp1 };
                string json = JsonConvert.SerializeObject(data);

                // The request posts to the base URL's root. On a POST, plain parameters travel as
                // form-encoded body fields named topic and payload.
                var request = new RestRequest("/", Method.Post);
                request.AddParameter("topic", debug_log_report_mqtt_topic);
                request.AddParameter("payload", json);
                await client.ExecuteAsync(request);
                Console.WriteLine("当前时间为："+ timestamp1 +" Data: " + dataHex);

            }
            catch (Exception ex)
            {
                // 请求发送过程中出现异常，记录异常信息到日志或进行其他处理
                Console.WriteLine("发送MQTT数据出错："+ex.Message);
            }
        }


    }
    #endregion

    #region 服务中配置项

    public class ReadConfig
    {
        /// <summary>
        /// The singleton is created eagerly during type initialization. A missing appsettings.json
        /// makes Build throw, so every first use of the class fails.
        /// </summary>
        public static ReadConfig Instance = new ReadConfig();

        public IConfiguration Configuration { get; set; }
        public string MySQLConnectionString { get; set; }

        /// <summary>
        /// 监控器过滤，设置的全部，跟日志
        /// </summary>
        public string get_monitor_filter { get; set; }

        /// <summary>
        /// HTTP/HTTPS等连接 有效时长
        /// </summary>
        public string get_session_expire_minutes { get; set; }

        /// <summary>
        /// redis
        /// </summary>
        public string get_redis_server_session { get; set; }

        /// <summary>
        /// redis
        /// </summary>
        public string get_redis_auth { get; set; }

        /// <summary>
        /// redis
        /// </summary>
        public string get_redis_max_read_pool { get; set; }

        /// <summary>
        /// redis
        /// </summary>
        public string get_redis_max_write_pool { get; set; }

        /// <summary>
        /// 调试日志上报的URL
        /// </summary>
        public string get_debug_log_report_url { get; set; }


        /// <summary>
        /// 调试日志上报的 mqttTopic
        /// </summary>
        public string get_debug_log_report_mqtt_topic { get; set; }

        /// <summary>
        /// 监视的日志失效 分钟
        /// </summary>
        public string monitor_log_expire_minutes { get; set; }

        public string monitor_server_ip { get; set; }
        /// <summary>
        /// 3339
        /// </summary>
        public int monitor_server_port { get; set; }


        /// <summary>
        /// CRICS接口URL
        /// </summary>
        public string CRICS_URL { get; set; }

        /// <summary>
        /// MQTT服务器IP
        /// </summary>
        public string MQTT_ServerIP { get; set; }

        /// <summary>
        /// MQTT服务器端口
        /// </summary>
        public int? MQTT_ServerPort { get; set; }

        /// <summary>
        /// MQTT服务器
        /// </summary>
        public string MQTT_User { get; set; }

        /// <summary>
        /// MQTT服务器密码
        /// </summary>
        public string MQTT_PassWord { get; set; }
        

        public ReadConfig()
        {

            // The base path is the current working directory rather than the executable's folder,
            // so the directory the process starts in decides which file is read.
            var configurationBuilder = new ConfigurationBuilder().SetBasePath(Directory.GetCurrentDirectory())
               .AddJsonFile("appsettings.json");
            Configuration = configurationBuilder.Build();
                // GetConnectionString reads the key from the ConnectionStrings section.
                MySQLConnectionString = Configuration.GetConnectionString("SQLServerConnectionString");

                // GetSection(...).Value is null when the key is absent, so each string setting
                // stays null in that case.
                get_monitor_filter = Configuration.GetSection("monitor_filter").Value;
                get_session_expire_minutes = Configuration.GetSection("session_expire_minutes").Value;
                get_redis_server_session = Configuration.GetSection("redis_server_session").Value;
                get_redis_auth = Configuration.GetSection("get_redis_auth").Value;
                get_redis_max_read_pool = Configuration.GetSection("redis_max_read_pool").Value;

                get_redis_max_write_pool = Configuration.GetSection("redis_max_write_pool").Value;
                monitor_log_expire_minutes = Configuration.GetSection("monitor_log_expire_minutes").Value;
                get_debug_log_report_url = Configuration.GetSection("debug_log_report_url").Value;
                get_debug_log_report_mqtt_topic = Configuration.GetSection("debug_log_report_mqtt_topic").Value;
                monitor_server_ip = Configuration.GetSection("monitor_server_ip").Value;

                // The default 3339 is kept unless parsing succeeds. For example, "4000" sets 4000,
                // while "abc" or a missing key keeps 3339.
                monitor_server_port = 3339;
                if (int.TryParse(Configuration.GetSection("monitor_server_port").Value, out int port)) monitor_server_port = port;

                MQTT_ServerIP= Configuration.GetSection("MQTT_ServerIP").Value;
                // MQTT_ServerPort follows the same fallback with 1883. Although nullable, it is
                // always given a value here.
                MQTT_ServerPort = 1883;
                if (int.TryParse(Configuration.GetSection("MQTT_ServerPort").Value, out int mqttPort)) MQTT_ServerPort = mqttPort;
                CRICS_URL = Configuration.GetSection("CRICS_URL").Value;
                MQTT_User = Configuration.GetSection("MQTT_User").Value;
                // The password is read from the key MQTT_PWD, not from a key matching the property
                // name.
                MQTT_PassWord = Configuration.GetSection("MQTT_PWD").Value;

             

            

        }


    }


    #endregion

}
