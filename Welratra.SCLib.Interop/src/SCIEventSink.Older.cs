/*
 * Wraps a native event sink, letting managed code forward an event with its sender and ask whether
 * an event type is accepted. Both methods marshal strings, and each checks for a pending exception
 * after the native call and rethrows it. SCIEventSinkSwigBase derives from this class and routes
 * native calls back to managed overrides of these two methods.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;

    public class SCIEventSink : SCIObj {
        private HandleRef swigCPtr;

        internal SCIEventSink(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIEventSink)) 
        {
        }
      
        internal SCIEventSink(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIEventSink_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(SCIEventSink obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        public override IntPtr getNativeCPtr() {
            return swigCPtr.Handle;
        }

    ~SCIEventSink() {
        MarkObjectToBeFreed();
    }

        protected override void MarkObjectToBeFreed() {
            base.MarkObjectToBeFreed();
        }

  public virtual void dispatchEvent(SCIObj pSender, string sEventID) {
    // SCIObj.getCPtr picks the sender's base-class handle, and a null sender becomes a zero
    // pointer.
    sclibPINVOKE.SCIEventSink_dispatchEvent(swigCPtr, SCIObj.getCPtr(pSender), sEventID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool listenToEventType(string arg0) {
    bool ret = sclibPINVOKE.SCIEventSink_listenToEventType(swigCPtr, arg0);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
