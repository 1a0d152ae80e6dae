/*
 * Wraps a native enumerator. count, reset and moveNext forward straight through the held handle.
 * getCurrent wraps the current native item as the managed class named by an interface ID string.
 * Construction follows the same pattern as the other wrappers: delete_SCIEnumerator is the default
 * destructor delegate, and SCIObj receives the upcast pointer.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;

    public class SCIEnumerator : SCIObj {
        private HandleRef swigCPtr;

        internal SCIEnumerator(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIEnumerator)) 
        {
        }
      
        internal SCIEnumerator(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIEnumerator_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(SCIEnumerator obj) {
            // A null wrapper maps to a zero handle, so native code receives a null pointer and no
            // NullReferenceException is thrown here.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        public override IntPtr getNativeCPtr() {
            return swigCPtr.Handle;
        }

        ~SCIEnumerator() {
            MarkObjectToBeFreed();
        }

        protected override void MarkObjectToBeFreed() {
            base.MarkObjectToBeFreed();
        }

  public virtual int count() {
    int ret = sclibPINVOKE.SCIEnumerator_count(swigCPtr);
    return ret;
  }

  public virtual void reset() {
    sclibPINVOKE.SCIEnumerator_reset(swigCPtr);
  }

  public virtual bool moveNext() {
    bool ret = sclibPINVOKE.SCIEnumerator_moveNext(swigCPtr);
    return ret;
  }

  public virtual SCIObj getCurrent(string sIfcID) {
    IntPtr cPtr = sclibPINVOKE.SCIEnumerator_getCurrent(swigCPtr, sIfcID);
    // The returned wrapper, of the class sIfcID names, takes ownership of the native object, and a
    // zero pointer yields null rather than throwing.
    SCIObj ret = (cPtr == IntPtr.Zero) ? null : sclibPINVOKE.instantiateWrapperObjForCPtrOfType(cPtr, sIfcID);
    // The check runs after the wrapper is built. If the native call left an exception pending, it
    // is rethrown here, ret is dropped, and the caller sees the exception instead of a value.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
