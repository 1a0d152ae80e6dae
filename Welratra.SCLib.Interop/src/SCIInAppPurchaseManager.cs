/*
 * Gives static access to the native purchase manager: registerProvider passes an
 * SCIInAppPurchaseManagerProvider's pointer to native code, and getSingleton wraps the native
 * manager instance. Neither touches swigCPtr, so both work without an existing wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {


public class SCIInAppPurchaseManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCIInAppPurchaseManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIInAppPurchaseManager))
  {
  }

  internal SCIInAppPurchaseManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInAppPurchaseManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInAppPurchaseManager obj) {
    if (obj != null)
      return obj.swigCPtr;

    return new HandleRef(null, IntPtr.Zero);
  }

    override public IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIInAppPurchaseManager() {
      MarkObjectToBeFreed ();
  }

    override protected void MarkObjectToBeFreed () {
        base.MarkObjectToBeFreed ();
    }

  public static void registerProvider(SCIInAppPurchaseManagerProvider provider) {
    // Registration is static and takes no manager pointer; a null provider is sent as a zero
    // pointer.
    sclibPINVOKE.SCIInAppPurchaseManager_registerProvider(SCIInAppPurchaseManagerProvider.getCPtr(provider));
  }

  public static SCIInAppPurchaseManager getSingleton() {
    IntPtr cPtr = sclibPINVOKE.SCIInAppPurchaseManager_getSingleton();
    // A zero pointer yields null; each non-null call builds a new wrapper with ownership set to
    // true.
    return (cPtr == IntPtr.Zero) ? null : new SCIInAppPurchaseManager(cPtr, true);
  }

}

}
