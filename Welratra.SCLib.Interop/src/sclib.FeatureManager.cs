/*
 * Two event-name strings are fetched by platform calls while sclib's static fields initialize, so
 * each is read once per process. If the library or either entry point cannot be found, the failure
 * surfaces as a TypeInitializationException on the first use of any sclib static.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
// The feature manager's event names, which neither copy of the interop holds
// (FeatureManagerEventSink). The native library supplies them.
public partial class sclib {
  public static readonly string SCI_FEATUREMANAGER_ONDEALERLOCKCHANGED_EVENT = sclibPINVOKE.SCI_FEATUREMANAGER_ONDEALERLOCKCHANGED_EVENT_get();
  public static readonly string SCI_FEATUREMANAGER_ONCONNECTIVITYSTATECHANGED_EVENT = sclibPINVOKE.SCI_FEATUREMANAGER_ONCONNECTIVITYSTATECHANGED_EVENT_get();
}

internal partial class sclibPINVOKE {
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCI_FEATUREMANAGER_ONDEALERLOCKCHANGED_EVENT_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCI_FEATUREMANAGER_ONDEALERLOCKCHANGED_EVENT_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCI_FEATUREMANAGER_ONCONNECTIVITYSTATECHANGED_EVENT_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCI_FEATUREMANAGER_ONCONNECTIVITYSTATECHANGED_EVENT_get();
}
}
