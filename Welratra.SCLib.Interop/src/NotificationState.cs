/*
 * Filter values for a notification's read state; BOTH (3) equals READ (1) | UNREAD (2).
 */
namespace Welratra.SCLib.Interop {

  public enum NotificationState {
    NOTIFICATION_STATE_DEFAULT = 0,
    NOTIFICATION_STATE_READ,
    NOTIFICATION_STATE_UNREAD,
    NOTIFICATION_STATE_BOTH
  }

}
