/*
 * Wraps a native settings property and reads its numeric id, its name and its interface id. Typed
 * properties such as SCIBooleanSettingsProperty derive from it; they add a value getter and pass
 * their own destructor delegate through the three-argument constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCISettingsProperty : SCIObj {
  /// <summary>
  /// Holds the SCISettingsProperty-typed pointer; SCIObj receives the result of
  /// SCISettingsProperty_SWIGUpcast instead.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCISettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISettingsProperty)) {
  }

  internal SCISettingsProperty(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISettingsProperty obj) {
    // A null obj gives a HandleRef holding IntPtr.Zero, so native code receives a null pointer
    // instead of this method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISettingsProperty() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual uint getID() {
    uint ret = sclibPINVOKE.SCISettingsProperty_getID(swigCPtr);
    return ret;
  }

  public virtual string getName() {
    string ret = sclibPINVOKE.SCISettingsProperty_getName(swigCPtr);
    return ret;
  }

  public virtual string getInterfaceID() {
    string ret = sclibPINVOKE.SCISettingsProperty_getInterfaceID(swigCPtr);
    return ret;
  }

}

}
