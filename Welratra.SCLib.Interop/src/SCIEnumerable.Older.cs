/*
 * Wraps a native enumerable object for managed callers, passing the held handle on each native
 * call and returning a fresh enumerator wrapper from getEnumerator. The two-argument constructor
 * supplies delete_SCIEnumerable as the destructor delegate. The three-argument constructor hands
 * SCIObj the upcast pointer and keeps the original pointer for this class's own calls.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;

    public class SCIEnumerable : SCIObj {
        private HandleRef swigCPtr;

        internal SCIEnumerable(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIEnumerable)) 
        {
        }
      
        internal SCIEnumerable(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIEnumerable_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(SCIEnumerable obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        public override IntPtr getNativeCPtr() {
            return swigCPtr.Handle;
        }

        ~SCIEnumerable() {
            MarkObjectToBeFreed();
        }

        protected override void MarkObjectToBeFreed() {
            base.MarkObjectToBeFreed();
        }

  public virtual SCIEnumerator getEnumerator() {
    IntPtr cPtr = sclibPINVOKE.SCIEnumerable_getEnumerator(swigCPtr);
    // A zero pointer yields null; otherwise the enumerator wrapper is created with the ownership
    // flag set and the default destructor delegate.
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

}
}
