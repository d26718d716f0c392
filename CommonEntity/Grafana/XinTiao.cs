/*
 * Declares XinTiao in the Grafana namespace as a class with no members.
 */
namespace CommonEntity.Grafana
{
    public class XinTiao
    {
    }
}
