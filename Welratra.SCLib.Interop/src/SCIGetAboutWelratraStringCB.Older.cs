/*
 * Wraps a native callback that receives an about-string; updateGetAboutWelratraString passes the
 * text to the native object through the held handle. The two-argument constructor supplies
 * delete_SCIGetAboutWelratraStringCB as the destructor delegate. The finalizer only calls
 * MarkObjectToBeFreed, which this class passes straight to its base.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;

    public class SCIGetAboutWelratraStringCB : SCIObj {
        private HandleRef swigCPtr;

        internal SCIGetAboutWelratraStringCB(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIGetAboutWelratraStringCB)) 
        {
        }
      
        internal SCIGetAboutWelratraStringCB(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIGetAboutWelratraStringCB_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(SCIGetAboutWelratraStringCB obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        public override IntPtr getNativeCPtr() {
            return swigCPtr.Handle;
        }

          ~SCIGetAboutWelratraStringCB() {
        MarkObjectToBeFreed();
    }

        protected override void MarkObjectToBeFreed() {
            base.MarkObjectToBeFreed();
        }

  public virtual void updateGetAboutWelratraString(string sAboutWelratra) {
    sclibPINVOKE.SCIGetAboutWelratraStringCB_updateGetAboutWelratraString(swigCPtr, sAboutWelratra);
    // Any exception the native call left pending is rethrown here, so failures surface to the
    // managed caller.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
