/*
 * Two item styles: default (zero) and pressable (one, by auto-increment).
 */
namespace Welratra.SCLib.Interop
{
    public enum NewWizActionItemStyle
    {
        NEWWIZ_ACTION_ITEM_STYLE_DEFAULT = 0,
        NEWWIZ_ACTION_ITEM_STYLE_PRESSABLE
    }
}
