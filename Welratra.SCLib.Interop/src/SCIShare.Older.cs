/*
 * Wraps a native share object and exposes its name and path as strings read from native code on
 * each call, with nothing cached on the managed side.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop
{
  public class SCIShare : SCIObj {
    private HandleRef swigCPtr;

    internal SCIShare(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIShare) {
    }

    internal SCIShare(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIShare_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      // swigCPtr keeps the pointer as given, while the base gets the SCIShare_SWIGUpcast result.
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCIShare obj) {
      // Null maps to a zero handle, so createRemoveShareOp forwards a null share as IntPtr.Zero.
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
      string ret = sclibPINVOKE.SCIShare_getName(swigCPtr);
      return ret;
    }

    public virtual string getPath() {
      string ret = sclibPINVOKE.SCIShare_getPath(swigCPtr);
      return ret;
    }
  }
}
