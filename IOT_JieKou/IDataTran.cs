/*
 * Orleans grain contract, addressed by a string key, that receives RCU UDP data.
 */
using System.Threading.Tasks;
using CommonEntity.RCUEntity;
using Orleans;

namespace IOT_JieKou;

/// <summary>
/// 传输UDP数据
/// </summary>
public interface IDataTran : IGrainWithStringKey
{
    /// <summary>
    /// Callers await the returned ValueTask until the grain finishes handling the data.
    /// </summary>
    ValueTask TongXin(RCU_UDPData_With_String data);
}
