/*
 * Wraps a native line-in device object so managed callers can read its line-in levels and get
 * operation objects that read or change its level, name and icon. Each factory passes the held
 * pointer down, then wraps a non-zero result in an op that owns its native memory; a zero result
 * becomes null.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIDeviceLineIn : SCIObj {
  private HandleRef swigCPtr;

  internal SCIDeviceLineIn(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIDeviceLineIn) {}
  
  /// <summary>
  /// The base receives the pointer converted by the upcast call, while this class keeps the
  /// unconverted pointer for its own native calls.
  /// </summary>
  internal SCIDeviceLineIn(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDeviceLineIn_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDeviceLineIn obj) {
    // A null wrapper maps to a zero handle, so it can still be passed to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIDeviceLineIn() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed(){
    base.MarkObjectToBeFreed();
  }

  public virtual int getNumLineInLevels() {
    return sclibPINVOKE.SCIDeviceLineIn_getNumLineInLevels(swigCPtr);
  }

  public virtual string getLineInLevelStr(uint lLineInLevel) {
    return sclibPINVOKE.SCIDeviceLineIn_getLineInLevelStr(swigCPtr, lLineInLevel);
  }

  public virtual SCIOpAudioInGetLineInLevel createGetLineInLevelOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineIn_createGetLineInLevelOp(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOpAudioInGetLineInLevel(cPtr, true);
  }

  public virtual SCIOp createSetLineInLevelOp(uint lLineInLevel) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineIn_createSetLineInLevelOp(swigCPtr, lLineInLevel);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  public virtual SCIOpAudioInGetAudioInputAttributes createGetLineInNameAndIconOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineIn_createGetLineInNameAndIconOp(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOpAudioInGetAudioInputAttributes(cPtr, true);
  }

  public virtual SCIOp createRenameLineInOp(string sName, SCIconID lIconID) {
    // The icon enum crosses to native code as its int value.
    IntPtr cPtr = sclibPINVOKE.SCIDeviceLineIn_createRenameLineInOp(swigCPtr, sName, (int)lIconID);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    // The native call can leave an exception pending; it is rethrown after wrapping, so any op
    // just built is dropped and the caller gets the exception instead.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
