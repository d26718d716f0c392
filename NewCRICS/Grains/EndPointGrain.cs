/*
 * Decodes the frames that arrive for one endpoint and keeps that endpoint's state in a cache
 * object. TongXin slices each frame at fixed offsets and dispatches on the command byte. Only 0x34
 * is handled: ParseDeviceReport fills _cache in place, and then the whole object is written back
 * through Cache.SetCache. OnActivateAsync runs before any call. It takes the grain's string key as
 * the cache key and either loads the stored object or starts a new one. _cache then persists
 * across calls while the grain stays active.
 */
using Common;
using Common.Cache;
using CommonEntity.BackEndEntity;
using CommonEntity.CacheEntity;
using CommonEntity.RCUEntity;
using IOT_JieKou;
using Orleans.Runtime;
using Orleans.Streams;
using System.Collections;

namespace NewCRICS.Grains
{
    public class EndPointGrain : Grain, IDataTran
    {



        public async ValueTask TongXin(RCU_UDPData_With_String data)
        {
            var hexdata = data.data;
            string endpoint = data.endpoint;
            string hostnum = data.hostnum;
            long? timestamp = data.currenttimestamp;

           

            // The offsets are fixed, so a frame needs at least 17 bytes: 15 leading bytes plus the
            // 2-byte trailer. A shorter array makes these slices throw. In a 20-byte frame the
            // payload is bytes 15 to 17 and crc is bytes 18 and 19.
            byte[] header = hexdata[0..2];

            //长度，默认是前后6位
            byte[] len = hexdata[2..4];

            //固定
            byte[] guding = hexdata[4..8];

            //命令
            byte cmd = hexdata[8];

            byte[] frame = hexdata[9..11];


            byte[] hotel_code = hexdata[11..13];

            byte[] mac = hexdata[13..15];
            byte[] byte_data = hexdata[15..^2];
            byte[] crc = hexdata[^2..];

            switch (cmd)
            {
                case 0x32:
                    break;
                case 0x33:
                    break;
                case 0x34:
                    // The report changes _cache directly. It is stored under HostNumber, which is
                    // the grain key, not the hostnum field carried in the frame.
                    ParseDeviceReport(byte_data, _cache, HostNumber);
                    await Cache.SetCache(HostNumber, _cache);
                    break;
                case 0x35:
                    break;
                case 0x36:
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Reads the payload strictly in order: four status bytes, an 8-byte bit field, the PMS and
        /// CO2 status bytes and a device count. Then, for each device, it reads a 4-byte header, a
        /// length byte and that many data bytes. ReadByte throws EndOfStreamException when the
        /// payload runs out, and fields set before that point stay in the cache.
        /// </summary>
        private static void ParseDeviceReport(byte[] byte_data, MyData_Cache cache, string HostNumber)
        {


            using (MemoryStream memoryStream = new MemoryStream(byte_data))
            {
                using (BinaryReader binaryReader = new BinaryReader(memoryStream))
                {


                    byte version = binaryReader.ReadByte();

                    byte takecardstate = binaryReader.ReadByte();

                    byte identity = binaryReader.ReadByte();

                    byte wcard = binaryReader.ReadByte();


                    // X2 gives two uppercase hex digits, so 10 becomes "0A".
                    cache.Version = version.ToString("X2");

                    cache.TakeCardInfo.TakeCardStatus = takecardstate;
                    cache.TakeCardInfo.IdentityInfo = identity;
                    cache.TakeCardInfo.NOCardInfo = wcard;

                    byte[] okbyte = binaryReader.ReadBytes(8);

                    // The 8 bytes give a 64-entry bit array, indexed 0 to 63.
                    BitArray bitArray = new BitArray(okbyte);


                    for (int i = 0; i < bitArray.Length; i++)
                    {
                        if (i == 1) continue;
                        string str = i.ToString("000");


                    }




                    byte pmstatus = binaryReader.ReadByte();
                    cache.PMS_RoomStatus.PMSStatus = pmstatus;

                    byte CO2Status = binaryReader.ReadByte();
                    cache.TanDaRen.CarbonVIP_Status = CO2Status;

                    byte deviceCount = binaryReader.ReadByte();

                    // Every branch has to consume the header, the length byte and all the data
                    // bytes, or the following device would be read from the wrong offset.
                    for (int i = 0; i < deviceCount; i++)
                    {
                        byte[] deviceheader = binaryReader.ReadBytes(4);

                        //环境检测仪
                        if (deviceheader[0] == 0x39)
                        {


                            string address_str = DeviceConvert.Convert_To_Address(deviceheader);

                            byte deviceDataLength = binaryReader.ReadByte();

                            byte[] deviceData = binaryReader.ReadBytes(deviceDataLength);

                            // Take and Skip return fewer bytes if deviceDataLength is short, and
                            // BitConverter then throws on the short array.
                            byte[] HumInt = deviceData.Take(2).ToArray();
                            byte[] HumFra = deviceData.Skip(2).Take(2).ToArray();
                            byte[] TempInt = deviceData.Skip(4).Take(4).ToArray();
                            byte[] PMInt = deviceData.Skip(8).Take(4).ToArray();
                            byte[] O3 = deviceData.Skip(12).Take(4).ToArray();

                            // BitConverter reads in the machine's byte order, which is
                            // little-endian on common hardware, and needs 2 or 4 bytes from index
                            // 0.
                            uint dwhumint = BitConverter.ToUInt16(HumInt, 0);
                            uint dwhumfenshu = BitConverter.ToUInt16(HumFra, 0);
                            uint dwtemp = BitConverter.ToUInt32(TempInt, 0);
                            uint dwPM = BitConverter.ToUInt32(PMInt, 0);
                            uint dwO3 = BitConverter.ToUInt32(O3, 0);

                            // Raw readings are scaled to decimals: a humidity word of 5500 gives
                            // 5500 * 10 / 1000 = 55.0, and a PM value of 35000 gives 35000 / 1000
                            // = 35.0.
                            double dbhum = dwhumint * 10d / 1000d;
                            double dbtemp = dwhumfenshu * 10d / 1000d;

                            double dbPM = dwPM / 1000d;
                            double dbCO2 = dwtemp / 1000d;
                            double dbO3 = dwO3 / 1000d;

                        }
                        else if (deviceheader[0] == 0x07)
                        {
                            string address_str = DeviceConvert.Convert_To_Address(deviceheader);

                            byte deviceDataLength = binaryReader.ReadByte();
                            // All the data bytes are read, so the next header lines up; the first 2
                            // hold the value.
                            byte[] deviceData = binaryReader.ReadBytes(deviceDataLength).Take(2).ToArray();

                            // Reversing makes the two bytes read as big-endian on a little-endian
                            // machine, so 0x00 0x41 gives 0x0041, or 65. With fewer than 2 data
                            // bytes, ToUInt16 throws.
                            deviceData = deviceData.Reverse().ToArray();

                            ushort NoiseDb = BitConverter.ToUInt16(deviceData, 0);
                        }
                        else
                        {
                            // Other devices are not parsed: their length byte and data are skipped.
                            binaryReader.ReadBytes(binaryReader.ReadByte());
                        }

                    }

                }



            }


        }




        public override Task OnActivateAsync(CancellationToken cancellationToken)
        {

            string endpoint = this.GetPrimaryKeyString();
            var streamProvider = this.GetStreamProvider("StreamProvider");
            StreamId streamId = StreamId.Create("ns", Guid.NewGuid().ToString());



            // HostNumber and EndPoint both come from the grain key, and TongXin writes the cache
            // back under HostNumber.
            HostNumber = endpoint;
            // Blocks until the stored lookup returns. A null result means nothing is stored for
            // this key, so a new MyData_Cache is used. Orleans finishes activation before it
            // delivers TongXin calls, so _cache is set before any frame is parsed.
            var cache = Cache.GetCache(endpoint).Result;



            if (cache != null)
            {
                _cache = cache;
            }
            else
            {
                _cache = new MyData_Cache();
            }

            EndPoint = endpoint;
            return base.OnActivateAsync(cancellationToken);
        }

        public override Task OnDeactivateAsync(DeactivationReason reason, CancellationToken cancellationToken)
        {
           
            return base.OnDeactivateAsync(reason, cancellationToken);
        }


        private string EndPoint { get; set; } = string.Empty;
        private string HostNumber { get; set; } = string.Empty;


        public MyData_Cache _cache { get; set; } = new MyData_Cache();

    }
}
