/*
 * Wraps a native area manager so managed code can list, look up, add, remove and modify areas and
 * fetch an authorization action. Each method passes the stored native pointer to a matching
 * sclibPINVOKE function. Returned native pointers are wrapped as owning managed objects, or null
 * when zero. After calls that can raise a native error, a pending exception is rethrown in managed
 * code. The finalizer hands release to the base class's MarkObjectToBeFreed.
 */
namespace Welratra.SCLib.Interop
{
    using System;
    using System.Runtime.InteropServices;
    public class SCIAreaManager : SCIObj
    {
        /// <summary>
        /// Stores the pointer as this derived type; the base class gets the upcast pointer.
        /// HandleRef keeps this wrapper reachable while a native call is using the pointer.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// Uses delete_SCIAreaManager as the destructor when the caller supplies none, so the base
        /// class can free the native object it owns.
        /// </summary>
        internal SCIAreaManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAreaManager))
        {
        }

        /// <summary>
        /// The base receives the pointer after SCIAreaManager_SWIGUpcast, which may differ from
        /// cPtr, so both pointers are kept.
        /// </summary>
        internal SCIAreaManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAreaManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate)
        {
            this.swigCPtr = new HandleRef(this, cPtr);
        } // constructor with additional arg

        internal static HandleRef getCPtr(SCIAreaManager obj)
        {
            if (obj != null)
            {
                return obj.swigCPtr;
            }
            else
            {
                // A null wrapper becomes a zero handle, so native code receives a null pointer
                // instead of the call failing in managed code.
                return new HandleRef(null, IntPtr.Zero);
            }
        } // method that returns the HandleRef

        /// <summary>
        /// Returns the derived-type pointer, not the upcast one given to the base class.
        /// </summary>
        public override IntPtr getNativeCPtr()
        {
            return this.swigCPtr.Handle;
        }

        ~SCIAreaManager()
        {
            // Only marks the object; whether and when the native memory is freed is decided in the
            // base class.
            MarkObjectToBeFreed();
        } // destructor

        protected override void MarkObjectToBeFreed()
        {
            base.MarkObjectToBeFreed();
        } // method to free the object

        public virtual SCIArray getAreas(bool includeFixed)
        {
            IntPtr cPtr = sclibPINVOKE.SCIAreaManager_getAreas__SWIG_0(swigCPtr, includeFixed);
            // The array wrapper is created with ownership true, so it frees its native array
            // itself.
            return (cPtr == IntPtr.Zero) ? null : new SCIArray(cPtr, true);
        }

        public virtual SCIArray getAreas()
        {
            IntPtr cPtr = sclibPINVOKE.SCIAreaManager_getAreas__SWIG_1(swigCPtr);
            return (cPtr == IntPtr.Zero) ? null : new SCIArray(cPtr, true);
        }

        public virtual SCIArea lookupArea(string areaId)
        {
            IntPtr cPtr = sclibPINVOKE.SCIAreaManager_lookupArea(swigCPtr, areaId);
            SCIArea ret = (cPtr == IntPtr.Zero) ? null : new SCIArea(cPtr, true);
            // Checked after the wrapper is built, so if an error is pending, the new SCIArea is
            // dropped and left for its finalizer.
            if (sclibPINVOKE.SWIGPendingException.Pending)
                throw sclibPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual SWIGTYPE_p_std__unordered_setT_SCStr_t getAreasForDeviceId(string deviceId)
        {
            // Unlike the pointer-returning methods, there is no zero check here, so a wrapper is
            // built even for a zero pointer.
            SWIGTYPE_p_std__unordered_setT_SCStr_t ret = new SWIGTYPE_p_std__unordered_setT_SCStr_t(sclibPINVOKE.SCIAreaManager_getAreasForDeviceId(swigCPtr, deviceId), true);
            if (sclibPINVOKE.SWIGPendingException.Pending)
                throw sclibPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual bool addArea(string title, SCIStringArray pDeviceIds, bool shouldReport)
        {
            bool ret = sclibPINVOKE.SCIAreaManager_addArea__SWIG_0(swigCPtr, title, SCIStringArray.getCPtr(pDeviceIds), shouldReport);
            if (sclibPINVOKE.SWIGPendingException.Pending)
                throw sclibPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual bool addArea(string title, SCIStringArray pDeviceIds)
        {
            // This overload calls a separate native entry point without shouldReport, rather than
            // forwarding to the three-argument version.
            bool ret = sclibPINVOKE.SCIAreaManager_addArea__SWIG_1(swigCPtr, title, SCIStringArray.getCPtr(pDeviceIds));
            if (sclibPINVOKE.SWIGPendingException.Pending)
                throw sclibPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual bool removeArea(string areaId, bool shouldReport)
        {
            bool ret = sclibPINVOKE.SCIAreaManager_removeArea__SWIG_0(swigCPtr, areaId, shouldReport);
            if (sclibPINVOKE.SWIGPendingException.Pending) 
                throw sclibPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual bool removeArea(string areaId)
        {
            bool ret = sclibPINVOKE.SCIAreaManager_removeArea__SWIG_1(swigCPtr, areaId);
            if (sclibPINVOKE.SWIGPendingException.Pending)
                throw sclibPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual bool modifyArea(string areaId, string title, SCIStringArray pDeviceIds)
        {
            bool ret = sclibPINVOKE.SCIAreaManager_modifyArea(swigCPtr, areaId, title, SCIStringArray.getCPtr(pDeviceIds));
            if (sclibPINVOKE.SWIGPendingException.Pending)
                throw sclibPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual SCIActionDescriptor getRequestAuthorizationAction()
        {
            IntPtr cPtr = sclibPINVOKE.SCIAreaManager_getRequestAuthorizationAction(swigCPtr);
            // No pending-exception check follows this call, unlike lookupArea.
            return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
        }
    }
}
