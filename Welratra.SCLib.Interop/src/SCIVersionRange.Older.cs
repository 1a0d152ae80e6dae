/*
 * Wraps a native version range that can test whether it contains a version, test overlap with
 * another range, and report its bounds. The bounds come back as new SCIVersion wrappers, one per
 * call, each owning its native pointer.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIVersionRange : SCIObj {
  private HandleRef swigCPtr;

  internal SCIVersionRange(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIVersionRange)) {
  }

  internal SCIVersionRange(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIVersionRange_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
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

  /// <summary>
  /// A null version becomes a zero pointer through getCPtr and is passed to native code without a
  /// managed check; overlapsWith treats a null range the same way.
  /// </summary>
  public virtual bool containsVersion(SCIVersion ver) {
    bool ret = sclibPINVOKE.SCIVersionRange_containsVersion(swigCPtr, SCIVersion.getCPtr(ver));
    return ret;
  }

  public virtual bool overlapsWith(SCIVersionRange verRange) {
    bool ret = sclibPINVOKE.SCIVersionRange_overlapsWith(swigCPtr, SCIVersionRange.getCPtr(verRange));
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code gives null, so callers must allow for a null result here and
  /// from maxVersion.
  /// </summary>
  public virtual SCIVersion minVersion() {
    IntPtr cPtr = sclibPINVOKE.SCIVersionRange_minVersion(swigCPtr);
    SCIVersion ret = (cPtr == IntPtr.Zero) ? null : new SCIVersion(cPtr, true);
    return ret;
  }

  public virtual SCIVersion maxVersion() {
    IntPtr cPtr = sclibPINVOKE.SCIVersionRange_maxVersion(swigCPtr);
    SCIVersion ret = (cPtr == IntPtr.Zero) ? null : new SCIVersion(cPtr, true);
    return ret;
  }

}

}
