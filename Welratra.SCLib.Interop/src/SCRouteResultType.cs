/*
 * Three routing outcome codes with the explicit values 0, 1 and 2.
 */
namespace Welratra.SCLib.Interop
{
    public enum SCRouteResultType {
        PROCESSED = 0,
        NOTPROCESSED = 1,
        FAILED = 2
    };
}
