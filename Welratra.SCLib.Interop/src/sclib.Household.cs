using System;

namespace Welratra.SCLib.Interop {
// Household names the desktop program uses that neither copy of the interop holds: the reason
// given when the user selects a zone group, and the event raised when the availability of a
// controller software update changes.
public partial class sclib {
  public static readonly string ZONEGORUP_CHANGE_REASON_USER_SELECTED = "USER_SELECTED";
  public static readonly string SCIHOUSEHOLD_ONSOFTWAREUPDATEAVAILABLECHANGED_EVENT = "SCIHousehold:onSoftwareUpdateAvailableChanged";
}

}
