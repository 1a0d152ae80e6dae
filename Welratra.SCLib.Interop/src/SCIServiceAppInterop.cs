/*
 * Wraps a native service-app interop object so managed code can query and open apps by URI. Each
 * constructor passes an upcast pointer and a destructor delegate to the base, and keeps the raw
 * pointer for its own calls. Each query sends that handle through P/Invoke and rethrows any
 * exception the native side left pending.
 */
namespace Welratra.SCLib.Interop
{
    using System;
    using System.Runtime.InteropServices;

    public class SCIServiceAppInterop : SCIObj
    {
        /// <summary>
        /// The HandleRef keeps this wrapper reachable until a native call returns.
        /// </summary>
        private HandleRef swigCPtr;

        internal SCIServiceAppInterop(IntPtr cPtr, bool cMemoryOwn)
            : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIServiceAppInterop))
        {
        }

        internal SCIServiceAppInterop(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate)
            : base(sclibPINVOKE.SCIServiceAppInterop_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate)
        {
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(SCIServiceAppInterop obj)
        {
            // A null wrapper becomes a zero handle, so native code receives a null pointer.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        public override IntPtr getNativeCPtr()
        {
            // Returns the unconverted pointer, not the upcast one given to the base.
            return this.swigCPtr.Handle;
        }

        ~SCIServiceAppInterop()
        {
            MarkObjectToBeFreed();
        }

        protected override void MarkObjectToBeFreed()
        {
            base.MarkObjectToBeFreed();
        }

        public virtual SCServiceAppInstallState getAppInstallState(string sAppUri)
        {
            int retval = sclibPINVOKE.SCIServiceAppInterop_getAppInstallState(this.swigCPtr, sAppUri);
            // A pending native error is raised before the result is converted.
            if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
            return (SCServiceAppInstallState)retval;
        }

        public virtual bool openApp(string sAppUri, SCIPropertyBag pProperties)
        {
            bool retval = sclibPINVOKE.SCIServiceAppInterop_openApp(this.swigCPtr, sAppUri, SCIPropertyBag.getCPtr(pProperties));
            if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
            return retval;
        }
    }
}
