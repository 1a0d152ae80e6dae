/*
 * Wraps a native device's line-in input. It reports how many level settings exist and the display
 * text for each, and it builds operations that read or set the level and that read or rename the
 * input's name and icon. Calls go straight to sclibPINVOKE with the stored handle; returned
 * pointers are wrapped with ownership, or become null when zero.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIDeviceLineIn : SCIObj {
  private HandleRef swigCPtr;

  internal SCIDeviceLineIn(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIDeviceLineIn) {
  }
  /// <summary>
  /// As in the other wrappers, the base receives the upcast pointer and swigCPtr keeps cPtr.
  /// </summary>
  internal SCIDeviceLineIn(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDeviceLineIn_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(SCIDeviceLineIn obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }


  ~SCIDeviceLineIn() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The count is returned as int while the level methods take uint, so values must be converted;
  /// an unchecked negative int wraps, for example -1 becomes 4294967295.
  /// </summary>
  public virtual int getNumLineInLevels() {
    int ret = sclibPINVOKE.SCIDeviceLineIn_getNumLineInLevels(swigCPtr);
    return ret;
  }

  public virtual string getLineInLevelStr(uint lLineInLevel) {
    string ret = sclibPINVOKE.SCIDeviceLineIn_getLineInLevelStr(swigCPtr, lLineInLevel);
    return ret;
  }

  /// <summary>
  /// The returned op is of the typed get-level kind, wrapped with ownership, or null for a zero
  /// pointer.
  /// </summary>
  public virtual SCIOpAudioInGetLineInLevel createGetLineInLevelOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineIn_createGetLineInLevelOp(swigCPtr);
    SCIOpAudioInGetLineInLevel ret = (cPtr == IntPtr.Zero) ? null : new SCIOpAudioInGetLineInLevel(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSetLineInLevelOp(uint lLineInLevel) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineIn_createSetLineInLevelOp(swigCPtr, lLineInLevel);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOpAudioInGetAudioInputAttributes createGetLineInNameAndIconOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineIn_createGetLineInNameAndIconOp(swigCPtr);
    SCIOpAudioInGetAudioInputAttributes ret = (cPtr == IntPtr.Zero) ? null : new SCIOpAudioInGetAudioInputAttributes(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The icon enum is passed as its int value; after the call, an exception recorded by the native
  /// layer is thrown, and this is the only such check in this class.
  /// </summary>
  public virtual SCIOp createRenameLineInOp(string sName, SCIconID lIconID) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineIn_createRenameLineInOp(swigCPtr, sName, (int)lIconID);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
