using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
// The setup wizard's choice of the component to configure, which the desktop program's page for it
// calls and neither copy of the interop holds: the players not yet set up, and the one chosen.
public partial class SCISetupWizard {
  public virtual SCIEnumerator getUnconfiguredDevices() {
    IntPtr cPtr = sclibPINVOKE.SCISetupWizard_getUnconfiguredDevices(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual void setDeviceToConfigure(string sDeviceID) {
    sclibPINVOKE.SCISetupWizard_setDeviceToConfigure(swigCPtr, sDeviceID);
  }
}

internal partial class sclibPINVOKE {
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCISetupWizard_getUnconfiguredDevices")]
  public static extern IntPtr SCISetupWizard_getUnconfiguredDevices(HandleRef jarg1);

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCISetupWizard_setDeviceToConfigure")]
  public static extern void SCISetupWizard_setDeviceToConfigure(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);
}

}
