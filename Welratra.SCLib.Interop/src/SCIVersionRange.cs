/*
 * Wraps a native version range, forwarding membership and overlap tests through sclibPINVOKE and
 * wrapping the returned bound pointers as new SCIVersion objects. Lifetime handling follows the
 * same SCIObj base pattern as SCIVersion.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIVersionRange : SCIObj {
  private HandleRef swigCPtr;

  internal SCIVersionRange(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIVersionRange)) {}

  internal SCIVersionRange(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIVersionRange_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIVersionRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIVersionRange() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool containsVersion(SCIVersion ver) {
    // A null ver becomes a zero handle through SCIVersion.getCPtr, so native code receives a null
    // pointer.
    return sclibPINVOKE.SCIVersionRange_containsVersion(swigCPtr, SCIVersion.getCPtr(ver));
  }

  public virtual bool overlapsWith(SCIVersionRange verRange) {
    return sclibPINVOKE.SCIVersionRange_overlapsWith(swigCPtr, SCIVersionRange.getCPtr(verRange));
  }

  public virtual SCIVersion minVersion() {
    IntPtr cPtr = sclibPINVOKE.SCIVersionRange_minVersion(swigCPtr);
    // A zero pointer gives null; any other pointer is wrapped with cMemoryOwn true and
    // delete_SCIVersion as its destructor delegate.
    return (cPtr == IntPtr.Zero) ? null : new SCIVersion(cPtr, true);
  }

  public virtual SCIVersion maxVersion() {
    IntPtr cPtr = sclibPINVOKE.SCIVersionRange_maxVersion(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIVersion(cPtr, true);
  }
}

}
