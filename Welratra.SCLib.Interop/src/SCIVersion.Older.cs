/*
 * Wraps a native version number with major, minor and build parts, diag and beta flags, and a
 * comparison against another version. Each of these is a single sclibPINVOKE call on the stored
 * handle.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIVersion : SCIObj {
  private HandleRef swigCPtr;

  internal SCIVersion(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIVersion)) {
  }

  internal SCIVersion(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIVersion_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIVersion obj) {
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
    int ret = sclibPINVOKE.SCIVersion_getMajor(swigCPtr);
    return ret;
  }

  public virtual int getMinor() {
    int ret = sclibPINVOKE.SCIVersion_getMinor(swigCPtr);
    return ret;
  }

  public virtual int getBuild() {
    int ret = sclibPINVOKE.SCIVersion_getBuild(swigCPtr);
    return ret;
  }

  public virtual bool isDiag() {
    bool ret = sclibPINVOKE.SCIVersion_isDiag(swigCPtr);
    return ret;
  }

  public virtual bool isBeta() {
    bool ret = sclibPINVOKE.SCIVersion_isBeta(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The other version's handle comes from getCPtr, so passing null sends a zero pointer. The int
  /// result is returned unchanged, and its sign convention is set by native code.
  /// </summary>
  public virtual int compare(SCIVersion other) {
    int ret = sclibPINVOKE.SCIVersion_compare(swigCPtr, SCIVersion.getCPtr(other));
    return ret;
  }

}

}
