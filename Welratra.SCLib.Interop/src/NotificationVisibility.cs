/*
 * Bit-flag filter for notification visibility: HIDDEN is 4, VISIBLE is 8, and BOTH is 12.
 */
namespace Welratra.SCLib.Interop {

  public enum NotificationVisibility {
    NOTIFICATION_VISIBILITY_DEFAULT = 0,
    NOTIFICATION_VISIBILITY_HIDDEN = 1 << 2,
    NOTIFICATION_VISIBILITY_VISIBLE = 1 << 3,
    NOTIFICATION_VISIBILITY_BOTH = NOTIFICATION_VISIBILITY_HIDDEN | NOTIFICATION_VISIBILITY_VISIBLE
  }

}
