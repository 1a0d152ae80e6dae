/*
 * Defines nine padding levels valued 0 through 8, each one step above the last, running from
 * NEWWIZ_PADDING_NONE to NEWWIZ_PADDING_LARGE.
 */
namespace Welratra.SCLib.Interop
{
    public enum NewWizPadding
    {
        NEWWIZ_PADDING_NONE = 0,
        NEWWIZ_PADDING_EXTRA_SMALL = 1,
        NEWWIZ_PADDING_VERY_SMALL = 2,
        NEWWIZ_PADDING_SMALL = 3,
        NEWWIZ_PADDING_STANDARD = 4,
        NEWWIZ_PADDING_MEDIUM = 5,
        NEWWIZ_PADDING_EXTRA_MEDIUM = 6,
        NEWWIZ_PADDING_SLIGHTLY_LARGE = 7,
        NEWWIZ_PADDING_LARGE = 8,
    }
}
