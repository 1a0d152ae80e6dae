/*
 * Wraps a native scan-list entry so C# code can read its SSID, signal strength, channel and its
 * connect, open and hidden flags. Each getter passes the stored handle to the matching
 * sclibPINVOKE function and returns the result unchanged. The base class is given an upcast
 * pointer, while this class keeps the original one for its own calls. The finalizer hands cleanup
 * to the base through MarkObjectToBeFreed.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

/// <summary>
/// This interface encapsulates information about a Wifi network found while
/// scanning the airwaves with a Netstart instance.
/// </summary>
public class SCINetstartScanListEntry : SCIObj {
  private HandleRef swigCPtr;

  internal SCINetstartScanListEntry(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINetstartScanListEntry)) {
  }

  /// <summary>
  /// The base receives the pointer converted by the upcast call, while swigCPtr keeps the
  /// unconverted one. The getters below must pass swigCPtr, not the base's pointer.
  /// </summary>
  internal SCINetstartScanListEntry(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINetstartScanListEntry_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINetstartScanListEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  ~SCINetstartScanListEntry() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Unlike the methods that take string arguments, none of these getters checks for a pending
  /// native exception after the call.
  /// </summary>
  public virtual string getSSID() {
    string ret = sclibPINVOKE.SCINetstartScanListEntry_getSSID(swigCPtr);
    return ret;
  }

  public virtual int getSignalStrength() {
    int ret = sclibPINVOKE.SCINetstartScanListEntry_getSignalStrength(swigCPtr);
    return ret;
  }

  public virtual int getChannel() {
    int ret = sclibPINVOKE.SCINetstartScanListEntry_getChannel(swigCPtr);
    return ret;
  }

  public virtual bool canConnect() {
    bool ret = sclibPINVOKE.SCINetstartScanListEntry_canConnect(swigCPtr);
    return ret;
  }

  public virtual bool isOpen() {
    bool ret = sclibPINVOKE.SCINetstartScanListEntry_isOpen(swigCPtr);
    return ret;
  }

  public virtual bool isHidden() {
    bool ret = sclibPINVOKE.SCINetstartScanListEntry_isHidden(swigCPtr);
    return ret;
  }

}

}
