/*
 * Names the three areas of a wizard container, numbered 0 to 2.
 */
namespace Welratra.SCLib.Interop
{
    public enum NewWizContainerArea
    {
        NEWWIZ_HEADER_AREA,
        NEWWIZ_CANVAS_AREA,
        NEWWIZ_FOOTER_AREA
    }
}
