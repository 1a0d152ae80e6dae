/*
 * Wraps a native messaging provider, the kind of object SCIInAppMessaging.registerProvider
 * accepts; its methods mirror that class but forward swigCPtr to the provider's own sclibPINVOKE
 * entry points. The class offers only internal constructors, which pass the upcast pointer,
 * ownership flag and destructor delegate to SCIObj.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {


public class SCIInAppMessagingProvider : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Uses delete_SCIInAppMessagingProvider as the release routine unless a caller supplies another
  /// delegate.
  /// </summary>
  internal SCIInAppMessagingProvider(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIInAppMessagingProvider))
  {
  }

  internal SCIInAppMessagingProvider(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInAppMessagingProvider_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInAppMessagingProvider obj) {
    if (obj != null)
      return obj.swigCPtr;

    // Null gives a zero handle, which is what SCIInAppMessaging.registerProvider sends when it is
    // passed null.
    return new HandleRef(null, IntPtr.Zero);
  }

    override public IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIInAppMessagingProvider() {
      MarkObjectToBeFreed ();
  }

    override protected void MarkObjectToBeFreed () {
        base.MarkObjectToBeFreed ();
    }

  public virtual string getChannelID() {
    return sclibPINVOKE.SCIInAppMessagingProvider_getChannelID(swigCPtr);
  }

  public virtual bool hasDeviceToken() {
    return sclibPINVOKE.SCIInAppMessagingProvider_hasDeviceToken(swigCPtr);
  }

  public virtual string getDeviceToken() {
    return sclibPINVOKE.SCIInAppMessagingProvider_getDeviceToken(swigCPtr);
  }

  public virtual void addTagToGroup(string tag, string group) {
    sclibPINVOKE.SCIInAppMessagingProvider_addTagToGroup(swigCPtr, tag, group);
    // A pending native exception is rethrown here, so errors in adding a tag appear as managed
    // exceptions.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeTagFromGroup(string tag, string group) {
    sclibPINVOKE.SCIInAppMessagingProvider_removeTagFromGroup(swigCPtr, tag, group);
    // Same check as in addTagToGroup, run after the removal call returns.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void updateRegistration() {
    sclibPINVOKE.SCIInAppMessagingProvider_updateRegistration(swigCPtr);
  }

  public virtual string getNamedUser() {
    return sclibPINVOKE.SCIInAppMessagingProvider_getNamedUser(swigCPtr);
  }

  public virtual string getAssociatedProject() {
    return sclibPINVOKE.SCIInAppMessagingProvider_getAssociatedProject(swigCPtr);
  }

}

}
