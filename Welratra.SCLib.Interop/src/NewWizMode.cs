/*
 * Chooses between a default mode and a variants mode; DEFAULT is 0.
 */
namespace Welratra.SCLib.Interop
{
    public enum NewWizMode
    {
        NEWWIZ_MODE_DEFAULT,
        NEWWIZ_MODE_VARIANTS
    };
}
