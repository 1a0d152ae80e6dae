/*
 * Names seventeen flare kinds as an enum whose explicit integer values run contiguously from 0 to
 * 16.
 */
namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// Each number is written out, so reordering members keeps their values, while changing one
    /// alters any stored or passed integer.
    /// </summary>
    public enum NewWizFlareType
    {
        NEWWIZ_FLARE_ANIMATION_CHECKMARK = 0,
        NEWWIZ_FLARE_ANIMATION_THINKER = 1,
        NEWWIZ_FLARE_ANIMATION_WIFI = 2,
        NEWWIZ_FLARE_ANIMATION_WIFI_STILL = 3,
        NEWWIZ_FLARE_ANIMATION_SPINNER = 4,
        NEWWIZ_FLARE_ANIMATION_SPINNER_LIGHT = 5,
        NEWWIZ_FLARE_UPDATE_PROGRESS = 6,
        NEWWIZ_FLARE_ANIMATION_PROGRESS = 7,
        NEWWIZ_FLARE_ANIMATION_UNBONDING = 8,
        /// <summary>
        /// Values 9 through 14 share the STANDALONE prefix.
        /// </summary>
        NEWWIZ_FLARE_STANDALONE_ANIMATION_CHECKMARK = 9,
        NEWWIZ_FLARE_STANDALONE_ANIMATION_WIFI = 10,
        NEWWIZ_FLARE_STANDALONE_ANIMATION_WIFI_ERROR = 11,
        NEWWIZ_FLARE_STANDALONE_ANIMATION_WIFI_ERROR_STILL = 12,
        NEWWIZ_FLARE_STANDALONE_ANIMATION_BLUETOOTH = 13,
        NEWWIZ_FLARE_STANDALONE_ANIMATION_ERROR_STILL = 14,
        NEWWIZ_FLARE_BLINKING_GREEN_ANIMATION_SEQUENCE = 15,
        NEWWIZ_FLARE_BLINKING_GREEN_WHITE_ANIMATION_SEQUENCE = 16,
    }
}
