/*
 * Wraps a native playlist-result callback with two methods: a success method that takes a unique
 * playlist title and a failure method that takes nothing. Each forwards through the held handle.
 * Only the success method, which marshals a string, checks for and rethrows a pending exception.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;

    public class SCIGetWelratraPlaylistsCB : SCIObj {
        private HandleRef swigCPtr;

        internal SCIGetWelratraPlaylistsCB(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIGetWelratraPlaylistsCB)) 
        {
        }
      
        /// <summary>
        /// The base receives the pointer converted by SCIGetWelratraPlaylistsCB_SWIGUpcast, while
        /// swigCPtr keeps the unconverted one for this class's calls.
        /// </summary>
        internal SCIGetWelratraPlaylistsCB(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIGetWelratraPlaylistsCB_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(SCIGetWelratraPlaylistsCB obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        public override IntPtr getNativeCPtr() {
            return swigCPtr.Handle;
        }

          ~SCIGetWelratraPlaylistsCB() {
        MarkObjectToBeFreed();
    }

        protected override void MarkObjectToBeFreed() {
            base.MarkObjectToBeFreed();
        }

  public virtual void getWelratraPlaylistsSucceeded(string sUniquePlaylistTitle) {
    sclibPINVOKE.SCIGetWelratraPlaylistsCB_getWelratraPlaylistsSucceeded(swigCPtr, sUniquePlaylistTitle);
    // An exception the native call left pending is rethrown here rather than lost.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void getWelratraPlaylistsFailed() {
    sclibPINVOKE.SCIGetWelratraPlaylistsCB_getWelratraPlaylistsFailed(swigCPtr);
  }

}
}
