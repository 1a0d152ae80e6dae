using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

/// <summary>
/// The household's zone groups and its current group, as the household's event sink reads them.
/// </summary>
public partial class SCIHousehold {
  /// <summary>
  /// Enumerates the household's zone groups (SCIZoneGroup).
  /// </summary>
  public virtual SCIEnumerator getZoneGroups() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_getZoneGroups(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  /// <summary>
  /// The Id of the current zone group; empty when there is none.
  /// </summary>
  public virtual string getCurrentZoneGroupID() {
    return sclibPINVOKE.SCIHousehold_getCurrentZoneGroupID(swigCPtr);
  }
}

internal partial class sclibPINVOKE {
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIHousehold_getZoneGroups")]
  public static extern IntPtr SCIHousehold_getZoneGroups(HandleRef jarg1);

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIHousehold_getCurrentZoneGroupID")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCIHousehold_getCurrentZoneGroupID(HandleRef jarg1);
}

}
