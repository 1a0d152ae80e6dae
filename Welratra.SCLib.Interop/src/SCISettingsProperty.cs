/*
 * Wraps a native settings property and exposes only reads, namely its unsigned numeric ID, its
 * name and its interface ID, each forwarded through swigCPtr to sclibPINVOKE.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISettingsProperty : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Defaults the destructor delegate to delete_SCISettingsProperty.
  /// </summary>
  internal SCISettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISettingsProperty)) {
  }

  /// <summary>
  /// Hands the upcast pointer to the base and keeps the original for property calls.
  /// </summary>
  internal SCISettingsProperty(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISettingsProperty obj) {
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
    // The ID is an unsigned 32-bit number, unlike the string IDs of items and sections.
    return sclibPINVOKE.SCISettingsProperty_getID(swigCPtr);
  }

  public virtual string getName() {
    return sclibPINVOKE.SCISettingsProperty_getName(swigCPtr);
  }

  public virtual string getInterfaceID() {
    return sclibPINVOKE.SCISettingsProperty_getInterfaceID(swigCPtr);
  }

}

}
