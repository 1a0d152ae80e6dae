/*
 * Wraps a native callback that the library asks whether a named state has a custom sub-wizard and,
 * if so, to create one. A managed subclass can override either method, and the public constructor
 * connects a delegate for each override to the native object. Calls arriving through those
 * delegates are forwarded to the overrides. Sub-wizards cross as native pointers: native to
 * managed they become owning SCICustomSubWizard wrappers, and managed to native the wrapper's
 * handle is returned.
 */
using global::System;
using global::System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCLibCustomSubWizardCallback : global::Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SCLibCustomSubWizardCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibCustomSubWizardCallback)) {}

  internal SCLibCustomSubWizardCallback(IntPtr cPtr, bool cMemoryOwn, global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cMemoryOwn) {
      // Only owned pointers are registered, together with the destructor delegate; the
      // two-argument constructor supplies delete_SCLibCustomSubWizardCallback as that delegate.
      global::Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(SCLibCustomSubWizardCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  public void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        swigCMemOwn = false;
        global::Welratra.SCLib.Interop.Utils.NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SCLibCustomSubWizardCallback()
  {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed()
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          global::Welratra.SCLib.Interop.Utils.NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual bool hasCustomSubWizard(string stateName) {
    bool ret = sclibPINVOKE.SCLibCustomSubWizardCallback_hasCustomSubWizard(swigCPtr, stateName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCICustomSubWizard createCustomSubWizard(string stateName) {
    IntPtr cPtr = sclibPINVOKE.SCLibCustomSubWizardCallback_createCustomSubWizard(swigCPtr, stateName);
    // A zero pointer becomes null; otherwise the new wrapper owns the pointer and registers it
    // with NativeObjectManager.
    SCICustomSubWizard ret = (cPtr == IntPtr.Zero) ? null : new SCICustomSubWizard(cPtr, true);
    // ret is built before this check, so a non-null result is already wrapped and registered when
    // a pending exception is thrown instead of being returned.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SCLibCustomSubWizardCallback() : this(sclibPINVOKE.new_SCLibCustomSubWizardCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("hasCustomSubWizard", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCLibCustomSubWizardCallback_0(SwigDirectorhasCustomSubWizard);
    if (SwigDerivedClassHasMethod("createCustomSubWizard", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCLibCustomSubWizardCallback_1(SwigDirectorcreateCustomSubWizard);
    // Either delegate may be null when its method is not overridden; both are passed in a fixed
    // order, hasCustomSubWizard first.
    sclibPINVOKE.SCLibCustomSubWizardCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // A method inherited unchanged has this class as its DeclaringType, and IsSubclassOf returns
    // false for the type itself.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCLibCustomSubWizardCallback));
    return hasDerivedMethod;
  }

  private bool SwigDirectorhasCustomSubWizard([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string stateName) {
    return hasCustomSubWizard(stateName);
  }

  private IntPtr SwigDirectorcreateCustomSubWizard([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string stateName) {
    // A null sub-wizard becomes IntPtr.Zero through getCPtr, so native code receives a null
    // pointer.
    return SCICustomSubWizard.getCPtr(createCustomSubWizard(stateName)).Handle;
  }

  public delegate bool SwigDelegateSCLibCustomSubWizardCallback_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string stateName);
  public delegate IntPtr SwigDelegateSCLibCustomSubWizardCallback_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string stateName);
  private SwigDelegateSCLibCustomSubWizardCallback_0 swigDelegate0;
  /// <summary>
  /// These fields keep both delegates alive as long as this wrapper, because native code holds only
  /// function pointers to them.
  /// </summary>
  private SwigDelegateSCLibCustomSubWizardCallback_1 swigDelegate1;

  private static Type[] swigMethodTypes0 = new Type[]{typeof(string)};
  /// <summary>
  /// Both methods take one string, so the same parameter list is used and the method name tells
  /// them apart.
  /// </summary>
  private static Type[] swigMethodTypes1 = new Type[]{typeof(string)};
}

}
