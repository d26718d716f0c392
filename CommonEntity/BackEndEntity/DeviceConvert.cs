namespace CommonEntity.BackEndEntity
{
    /// <summary>
    /// 设备地址转换
    /// </summary>
    public class DeviceConvert
    {
        /// <summary>
        /// The 4-byte device header gives its address text, each byte as three decimal digits, so
        /// 39 01 02 00 gives "057001002000".
        /// </summary>
        public static string Convert_To_Address(byte[] deviceheader)
        {
            string address = "";
            foreach (byte b in deviceheader)
            {
                address += b.ToString("000");
            }
            return address;
        }
    }
}
