/*
 * Visibility codes use bits 2–3, clear of MessageState's bits 0–1; BOTH (12) is HIDDEN (4) |
 * VISIBLE (8).
 */
namespace Welratra.SCLib.Interop
{
    public enum MessageVisibility
    {
        MESSAGE_VISIBILITY_DEFAULT = 0,
        MESSAGE_VISIBILITY_HIDDEN  = 4,
        MESSAGE_VISIBILITY_VISIBLE = 8,
        MESSAGE_VISIBILITY_BOTH    = 12,
    };
}
