/*
 * Lets managed code drive a native in-app messaging object: each method hands swigCPtr to a
 * matching sclibPINVOKE entry point and returns its result as is. getSingleton wraps whatever
 * pointer the native side returns, and the constructors pass the upcast pointer, ownership flag
 * and destructor delegate on to SCIObj.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {


public class SCIInAppMessaging : SCIObj {
  /// <summary>
  /// Pointer typed as this class, used by getCPtr and every forwarded call, while the base holds
  /// the upcast form.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIInAppMessaging(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIInAppMessaging))
  {
  }

  internal SCIInAppMessaging(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInAppMessaging_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInAppMessaging obj) {
    if (obj != null)
      return obj.swigCPtr;

    // Null maps to a zero handle, so a null argument reaches native code as a null pointer.
    return new HandleRef(null, IntPtr.Zero);
  }

    override public IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIInAppMessaging() {
      MarkObjectToBeFreed ();
  }

    override protected void MarkObjectToBeFreed () {
        base.MarkObjectToBeFreed ();
    }

  public static SCIInAppMessaging getSingleton() {
    IntPtr cPtr = sclibPINVOKE.SCIInAppMessaging_getSingleton();
    // Zero yields null; any other pointer is wrapped with ownership set to true.
    return (cPtr == IntPtr.Zero) ? null : new SCIInAppMessaging(cPtr, true);
  }

  public virtual void registerProvider(SCIInAppMessagingProvider provider) {
    sclibPINVOKE.SCIInAppMessaging_registerProvider(swigCPtr, SCIInAppMessagingProvider.getCPtr(provider));
  }

  public virtual string getChannelID() {
    return sclibPINVOKE.SCIInAppMessaging_getChannelID(swigCPtr);
  }

  public virtual bool hasDeviceToken() {
    return sclibPINVOKE.SCIInAppMessaging_hasDeviceToken(swigCPtr);
  }

  public virtual string getDeviceToken() {
    return sclibPINVOKE.SCIInAppMessaging_getDeviceToken(swigCPtr);
  }

  public virtual void addTagToGroup(string tag, string group) {
    sclibPINVOKE.SCIInAppMessaging_addTagToGroup(swigCPtr, tag, group);
    // Native failures are recorded as pending and rethrown here, so a bad tag or group surfaces as
    // a managed exception after the native call returns.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeTagFromGroup(string tag, string group) {
    sclibPINVOKE.SCIInAppMessaging_removeTagFromGroup(swigCPtr, tag, group);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void updateRegistration() {
    sclibPINVOKE.SCIInAppMessaging_updateRegistration(swigCPtr);
  }

  public virtual string getNamedUser() {
    return sclibPINVOKE.SCIInAppMessaging_getNamedUser(swigCPtr);
  }

  public virtual string getAssociatedProject() {
    return sclibPINVOKE.SCIInAppMessaging_getAssociatedProject(swigCPtr);
  }

}

}
