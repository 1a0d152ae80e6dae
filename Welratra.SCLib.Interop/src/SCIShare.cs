/*
 * Wraps a native share object and reads back its name and path strings, each forwarded through
 * swigCPtr. The ownership flag and destructor delegate given to its internal constructors pass to
 * the SCIObj base.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIShare : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Defaults the destructor delegate to delete_SCIShare.
  /// </summary>
  internal SCIShare(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIShare)) {
  }

  /// <summary>
  /// The base gets the upcast pointer, while swigCPtr keeps the original used by getName and
  /// getPath.
  /// </summary>
  internal SCIShare(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIShare_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIShare obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIShare() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getName() {
    return sclibPINVOKE.SCIShare_getName(swigCPtr);
  }

  public virtual string getPath() {
    return sclibPINVOKE.SCIShare_getPath(swigCPtr);
  }

}

}
