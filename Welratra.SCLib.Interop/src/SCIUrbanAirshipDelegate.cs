/*
 * Wraps a native delegate for adding and removing client tags, posting custom events, checking for
 * unread messages and registering listeners. Each method passes the stored handle and its
 * arguments to the matching sclibPINVOKE function. Release goes through the SCIObj base, which is
 * given the SWIGUpcast pointer.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIUrbanAirshipDelegate : SCIObj {
  private HandleRef swigCPtr;

  internal SCIUrbanAirshipDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIUrbanAirshipDelegate))
  {}


  internal SCIUrbanAirshipDelegate(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIUrbanAirshipDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
//  Interop methods

  internal static HandleRef getCPtr(SCIUrbanAirshipDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
      return this.swigCPtr.Handle;
  }

  ~SCIUrbanAirshipDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
      base.MarkObjectToBeFreed();
  }

  
//  Interop methods

  virtual public void addAndRemoveClientTags(SCIStringArray clientTagsToAdd, SCIStringArray clientTagsToRemove) {
    // A null SCIStringArray in either argument is sent as a zero pointer through its getCPtr.
    sclibPINVOKE.SCIUrbanAirshipDelegate_addAndRemoveClientTags(swigCPtr, SCIStringArray.getCPtr(clientTagsToAdd), SCIStringArray.getCPtr(clientTagsToRemove));
  }

  virtual public void addClientTags(SCIStringArray tagNames) {
    sclibPINVOKE.SCIUrbanAirshipDelegate_addClientTags(swigCPtr, SCIStringArray.getCPtr(tagNames));
  }

  virtual public void postCustomEvent(string customEvent) {
    sclibPINVOKE.SCIUrbanAirshipDelegate_postCustomEvent(swigCPtr, customEvent);
    // A failure recorded by the native call is taken from SWIGPendingException and thrown here, so
    // it surfaces as a managed exception.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  virtual public bool hasUnreadMessages() {
    return sclibPINVOKE.SCIUrbanAirshipDelegate_hasUnreadMessages(swigCPtr);
  }

  virtual public bool registerListener(SCIUrbanAirshipListener pListener) {
    // The result is whatever the native registration returns. The listener is passed only by
    // pointer, and a null listener becomes a zero pointer.
    return sclibPINVOKE.SCIUrbanAirshipDelegate_registerListener(swigCPtr, SCIUrbanAirshipListener.getCPtr(pListener));
  }

  virtual public bool unregisterListener(SCIUrbanAirshipListener pListener) {
    return sclibPINVOKE.SCIUrbanAirshipDelegate_unregisterListener(swigCPtr, SCIUrbanAirshipListener.getCPtr(pListener));
  }

}

}
