/*
 * Wraps a native version object: each accessor forwards its call through sclibPINVOKE with the
 * stored native pointer and returns the native result. Construction and finalization pass the
 * pointer, the ownership flag and a destructor delegate to the SCIObj base.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIVersion : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// The default destructor delegate is delete_SCIVersion; SCIVersionRange uses this constructor
  /// for the bounds it returns.
  /// </summary>
  internal SCIVersion(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIVersion)) {}

  /// <summary>
  /// The base gets the pointer after SCIVersion_SWIGUpcast, while swigCPtr keeps the original
  /// pointer, which every SCIVersion-specific call uses.
  /// </summary>
  internal SCIVersion(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIVersion_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIVersion obj) {
    // A null wrapper becomes a zero handle, so compare(null) passes a null native pointer instead
    // of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIVersion() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual int getMajor() {
    return sclibPINVOKE.SCIVersion_getMajor(swigCPtr);
  }

  public virtual int getMinor() {
    return sclibPINVOKE.SCIVersion_getMinor(swigCPtr);
  }

  public virtual int getBuild() {
    return sclibPINVOKE.SCIVersion_getBuild(swigCPtr);
  }

  public virtual string getSuffix() {
    return sclibPINVOKE.SCIVersion_getSuffix(swigCPtr);
  }

  public virtual bool isDiag() {
    return sclibPINVOKE.SCIVersion_isDiag(swigCPtr);
  }

  public virtual bool isBeta() {
    return sclibPINVOKE.SCIVersion_isBeta(swigCPtr);
  }

  public virtual bool isDev() {
    return sclibPINVOKE.SCIVersion_isDev(swigCPtr);
  }

  public virtual bool format(out string sStr) {
    return sclibPINVOKE.SCIVersion_format(swigCPtr, out sStr);
  }

  public virtual string asString() {
    return sclibPINVOKE.SCIVersion_asString(swigCPtr);
  }

  public virtual int compare(SCIVersion other) {
    return sclibPINVOKE.SCIVersion_compare(swigCPtr, SCIVersion.getCPtr(other));
  }

}

}
