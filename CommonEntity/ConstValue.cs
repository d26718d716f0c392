/*
 * Shared string constants and plain data classes. The constants name online and offline states, a
 * Kafka topic, an Orleans grain prefix and a Redis key. The classes carry login requests and
 * replies, generic API results, a result list and TCP connection logs. None of these types has
 * logic; each is a property bag filled by whoever creates or deserializes it.
 */
using System.Collections.Generic;
namespace CommonEntity
{
    /// <summary>
    /// 常量
    /// </summary>
    public class ConstValue
    {
        /// <summary>
        /// OnLine and OffLine are the two status strings; as static fields rather than const, their
        /// values are read at run time instead of being copied into calling assemblies.
        /// </summary>
        public static string OnLine = "online";
        public static string OffLine = "offline";
        public static string OnOffLineKey = "is_on_off_line";// 在线离线状态的键值

    }

    /// <summary>
    /// Pairs a long client id with a secret key string; neither is checked or required here.
    /// </summary>
    public class DeviceCacheInfo
    {
        public long ClientId { get; set; }

        public string SecretKey { get; set; }
    }


    /// <summary>
    /// Topic names are plain strings, so the producer and consumer must use the same value for
    /// messages to meet.
    /// </summary>
    public class KafkaKey
    {
        /// <summary>
        /// 新协议的rcu数据主题
        /// </summary>
        public static string New_RCU_Data_Topic = "New_RCU_Data_Topic";

        /// <summary>
        /// ithub转发的数据包主题
        /// </summary>
        public static string UDPckageAllUDPDataKey = "UDPckageAllUDPDataKey";
    }


    /// <summary>
    /// The grain prefix ends in an underscore, so appending an id such as "ABC" yields
    /// "RCU_Grain_Prefix_ABC".
    /// </summary>
    public class GrainPrefix
    {
        /// <summary>
        /// orleans 的grain的前缀
        /// </summary>
        public static string RCU_Grain_Prefix = "RCU_Grain_Prefix_";//客户端收到数据

    }


    /// <summary>
    /// 缓存的key的前缀
    /// </summary>
    public class RedisKey
    {
        /// <summary>
        /// 转发新协议RCU的数据缓存
        /// </summary>
        public static string NewVersion_RCU_Data = "RCU/UDP/Data";//客户端收到数据


    }



    /// <summary>
    /// 登陆的数据
    /// </summary>
    public class LoginData
    {
        public string username { get; set; }

        public string password { get; set; }
    }


    /// <summary>
    /// Login reply: an access token plus the user's id, permission string, user name, real name and
    /// company name, all unset until assigned.
    /// </summary>
    public class ResLoginData
    {
        public string AccessToken
        {
            get;set;
        }

        public int Id
        {
            get; set;
        }

        public string Permission
        {
            get; set;
        }

        public string UserName
        {
            get; set;
        }


        public string RealName
        {
            get; set;
        }


        public string CompanyName
        {
            get; set;
        }



    }



    /// <summary>
    /// 返回信息
    /// </summary>
    public class ReturnInfo
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool isok { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// 状态码
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// 返回值
        /// </summary>
        public object response { get; set; }
    }


    /// <summary>
    /// 某接口返回数据实体类
    /// </summary>
    public class ReturnData
    {
        /// <summary>
        /// Status here is a string, unlike the int status in ReturnInfo.
        /// </summary>
        public string Status { get; set; }
    }

    /// <summary>
    /// 某接口返回数据实体类  to kehu duan
    /// </summary>
    public class Root
    {
        /// <summary>
        /// data stays null unless assigned, so code that iterates it must check for null first.
        /// </summary>
        public List<DataItem> data { get; set; }
    }

    /// <summary>
    /// Unassigned int fields read as 0 and string fields as null.
    /// </summary>
    public class DataItem
    {
        public string ExtendedLocation { get; set; }
        public string OriginQuery { get; set; }
        public string appinfo { get; set; }

        public int disp_type { get; set; }
        public string fetchkey { get; set; }
        public string location { get; set; }
        public string origip { get; set; }
        public string origipquery { get; set; }
        public string resourceid { get; set; }
        public int role_id { get; set; }
        public int shareImage { get; set; }
        public int showLikeShare { get; set; }
        public string showlamp { get; set; }
        public string titlecont { get; set; }
        public string tplt { get; set; }

    }


    public class TcpCloseReason
    {
        public string endpoint { get; set; }
        /// <summary>
        /// clientid is a nullable int, while DeviceCacheInfo.ClientId is a long, so ids beyond int
        /// range cannot be stored here.
        /// </summary>
        public int? clientid { get; set; }
        public string close_reason { get; set; }
        public long currenttimestamp { get; set; }
    }

    /// <summary>
    /// Same endpoint, clientid and timestamp fields as TcpCloseReason, without the close reason.
    /// </summary>
    public class TcpConnectLog
    {
        public string endpoint { get; set; }
        public int? clientid { get; set; }
        public long currenttimestamp { get; set; }
    }

    public class TcpSendDataLog
    {
        public string endpoint { get; set; }
        public int? clientid { get; set; }
        /// <summary>
        /// send_data is an int[] rather than a byte[], so each element can hold values outside 0 to
        /// 255.
        /// </summary>
        public int[] send_data { get; set; }
        public long currenttimestamp { get; set; }
    }


}
