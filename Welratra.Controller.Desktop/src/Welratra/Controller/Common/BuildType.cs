/*
 * Build channels Alpha, Beta and Release; Alpha is the default value.
 */
namespace Welratra.Controller.Common
{
    public enum BuildType
    {
        Alpha,
        Beta,
        Release
    }



}
