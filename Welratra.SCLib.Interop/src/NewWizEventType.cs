/*
 * Lists event kinds in groups under the headings: wizard context, application, page, standard UI,
 * op, segue, prereq, JoinAP, WAC and update. No member has an explicit value, so each number is
 * its position counting from zero, 0 to 35 across 36 members.
 */
namespace Welratra.SCLib.Interop
{
    public enum NewWizEventType
    {
        /// <summary>
        /// Zero, so this is the value of any default or unset NewWizEventType.
        /// </summary>
        NEWWIZ_EVENT_TYPE_NONE,

        /* Wizard context events */

        NEWWIZ_EVENT_TYPE_WIZARD_KILLED,
        NEWWIZ_EVENT_TYPE_WIZARD_FOREGROUNDED,
        NEWWIZ_EVENT_TYPE_WIZARD_BACKGROUNDED,

        /* Application events */

        NEWWIZ_EVENT_TYPE_APP_FOREGROUNDED,
        NEWWIZ_EVENT_TYPE_APP_BACKGROUNDED,

        /* Page events */

        NEWWIZ_EVENT_TYPE_PAGE_ENTERED,
        NEWWIZ_EVENT_TYPE_PAGE_EXITED,

        /* Standard UI events */

        NEWWIZ_EVENT_TYPE_ANIMATION_COMPLETED,
        NEWWIZ_EVENT_TYPE_BUTTON_PRESSED,
        NEWWIZ_EVENT_TYPE_FIELD_EDITED,
        NEWWIZ_EVENT_TYPE_FIELD_SUBMITTED,
        NEWWIZ_EVENT_TYPE_SCROLLING_STARTED,
        NEWWIZ_EVENT_TYPE_SCROLLING_ENDED,
        NEWWIZ_EVENT_TYPE_VIDEO_SEQUENCE_COMPLETED,

        /* Op events */

        NEWWIZ_EVENT_TYPE_OP_SUCCEEDED,
        NEWWIZ_EVENT_TYPE_OP_FAILED,

        /* Segue events */

        NEWWIZ_EVENT_TYPE_PRODUCT_BUTTON_PRESSED,
        NEWWIZ_EVENT_TYPE_PRODUCT_CONNECTED,
        NEWWIZ_EVENT_TYPE_PRODUCT_DISCONNECTED,
        NEWWIZ_EVENT_TYPE_ZONE_GROUPS_CHANGED,

        /* Prereq events */

        NEWWIZ_EVENT_TYPE_ABILITY_GAINED,
        NEWWIZ_EVENT_TYPE_ABILITY_LOST,
        NEWWIZ_EVENT_TYPE_PREREQ_ENABLED,
        NEWWIZ_EVENT_TYPE_PREREQ_DISABLED,
        NEWWIZ_EVENT_TYPE_PREREQ_DENIED,

        /* JoinAP events */

        NEWWIZ_EVENT_TYPE_JOIN_AP_SUCCEEDED,
        NEWWIZ_EVENT_TYPE_JOIN_AP_FAILED,
        NEWWIZ_EVENT_TYPE_JOIN_AP_CANCELED,

        /* WAC events */

        NEWWIZ_EVENT_TYPE_WAC_SUCCEEDED,
        NEWWIZ_EVENT_TYPE_WAC_FAILED,
        NEWWIZ_EVENT_TYPE_WAC_CANCELED,

        /* Update events */

        NEWWIZ_EVENT_TYPE_CHECK_FOR_UPDATE,
        NEWWIZ_EVENT_TYPE_END_UPDATE,
        NEWWIZ_EVENT_TYPE_BEGIN_UPDATE,
        /// <summary>
        /// Last member, numbered 35; members appended after it leave all earlier numbers unchanged.
        /// </summary>
        NEWWIZ_EVENT_TYPE_UPDATE_PROGRESS
    }
}
