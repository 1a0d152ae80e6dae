/*
 * Names five update outcomes, from DO_NOTHING (0, the default) to TERMINATE (4).
 */
namespace Welratra.SCLib.Interop
{
    public enum NewWizUpdateType
    {
        NEWWIZ_UPDATE_TYPE_DO_NOTHING,
        NEWWIZ_UPDATE_TYPE_REFRESH,
        NEWWIZ_UPDATE_TYPE_GO_FORWARD,
        NEWWIZ_UPDATE_TYPE_GO_BACKWARD,
        NEWWIZ_UPDATE_TYPE_TERMINATE
    }
}
