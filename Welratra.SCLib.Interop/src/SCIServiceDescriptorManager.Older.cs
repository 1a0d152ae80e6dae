/*
 * Wraps a native service descriptor manager so managed code can subscribe event sinks, enumerate
 * or look up service descriptors, and reach the account and audible managers it hands out. Every
 * call forwards the held native pointer to sclibPINVOKE. Each native pointer that comes back
 * becomes a new owning wrapper, or null when it is zero. The two string lookups then rethrow any
 * exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop
{
  public class SCIServiceDescriptorManager : SCIObj {
    /// <summary>
    /// Pointer to this class's native object, kept apart from the upcast pointer given to the base.
    /// The HandleRef keeps this wrapper reachable for the length of each native call that takes it.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Supplies delete_SCIServiceDescriptorManager as the destructor delegate handed to the base
    /// together with cMemoryOwn.
    /// </summary>
    internal SCIServiceDescriptorManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIServiceDescriptorManager) {
    }

    internal SCIServiceDescriptorManager(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceDescriptorManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCIServiceDescriptorManager obj) {
      // A null wrapper maps to a zero handle instead of throwing, so callers can pass null
      // straight through to native calls.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCIServiceDescriptorManager() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    public virtual void subscribe(SCIEventSink pEventSink) {
      sclibPINVOKE.SCIServiceDescriptorManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
    }

    public virtual void unsubscribe(SCIEventSink pEventSink) {
      sclibPINVOKE.SCIServiceDescriptorManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
    }

    public virtual SCIEnumerator getFilteredServiceDescriptors(SCIServiceDescriptorFilter pFilter) {
      IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptorManager_getFilteredServiceDescriptors(swigCPtr, SCIServiceDescriptorFilter.getCPtr(pFilter));
      // A zero result gives null. Otherwise the new enumerator is built with cMemoryOwn true, so
      // it takes ownership of the native object.
      SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
      return ret;
    }

    public virtual SCIServiceDescriptor lookupServiceDescriptor(string sServiceID) {
      IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptorManager_lookupServiceDescriptor(swigCPtr, sServiceID);
      SCIServiceDescriptor ret = (cPtr == IntPtr.Zero) ? null : new SCIServiceDescriptor(cPtr, true);
      // Checked after the wrapper is built. A native exception recorded during the call is
      // rethrown here, so the caller gets the exception instead of the result.
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual SCIServiceAccountManager getServiceAccountManager() {
      IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptorManager_getServiceAccountManager(swigCPtr);
      SCIServiceAccountManager ret = (cPtr == IntPtr.Zero) ? null : new SCIServiceAccountManager(cPtr, true);
      return ret;
    }

    public virtual SCIAudibleManager getAudibleManager() {
      IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptorManager_getAudibleManager(swigCPtr);
      SCIAudibleManager ret = (cPtr == IntPtr.Zero) ? null : new SCIAudibleManager(cPtr, true);
      return ret;
    }

    public virtual SCIServiceDescriptor lookupServiceDescriptorBySCUri(string sURI) {
      IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptorManager_lookupServiceDescriptorBySCUri(swigCPtr, sURI);
      SCIServiceDescriptor ret = (cPtr == IntPtr.Zero) ? null : new SCIServiceDescriptor(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
