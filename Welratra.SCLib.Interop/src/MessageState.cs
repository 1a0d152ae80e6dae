/*
 * Message read-state codes, where BOTH (3) is READ (1) and UNREAD (2) bitwise combined.
 */
namespace Welratra.SCLib.Interop
{
    public enum MessageState
    {
        MESSAGE_STATE_DEFAULT  = 0,
        MESSAGE_STATE_READ     = 1,
        MESSAGE_STATE_UNREAD   = 2,
        MESSAGE_STATE_BOTH     = 3,
    };
}
