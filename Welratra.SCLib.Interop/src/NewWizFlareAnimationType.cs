/*
 * Names flare animation kinds: five plain ones numbered 0 to 4, then five STANDALONE ones numbered
 * 5 to 9, with values implied by declaration order.
 */
namespace Welratra.SCLib.Interop
{
    public enum NewWizFlareAnimationType
    {
        NEWWIZ_FLARE_ANIMATION_CHECKMARK,
        NEWWIZ_FLARE_ANIMATION_THINKER,
        NEWWIZ_FLARE_ANIMATION_WIFI,
        NEWWIZ_FLARE_ANIMATION_SPINNER,
        NEWWIZ_FLARE_ANIMATION_PROGRESS,
        NEWWIZ_FLARE_STANDALONE_ANIMATION_CHECKMARK,
        NEWWIZ_FLARE_STANDALONE_ANIMATION_WIFI,
        NEWWIZ_FLARE_STANDALONE_ANIMATION_WIFI_ERROR,
        NEWWIZ_FLARE_STANDALONE_ANIMATION_WIFI_ERROR_STILL,
        NEWWIZ_FLARE_STANDALONE_ANIMATION_ERROR_STILL
    }
}
