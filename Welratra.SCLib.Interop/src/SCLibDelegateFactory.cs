/*
 * Wraps a native factory that the library queries by numeric ID, both to ask whether a delegate is
 * available and to get the delegate object itself. A managed subclass overrides hasSCLibDelegate
 * and getSCLibDelegate, and the public constructor connects delegates for the overrides so native
 * queries reach them. IDs cross the boundary as int and are cast to and from SCLibDelegateID on
 * each side. Returned objects travel as SCIObj handles.
 */
using global::System;
using global::System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCLibDelegateFactory : global::Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SCLibDelegateFactory(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibDelegateFactory)) {}

  internal SCLibDelegateFactory(IntPtr cPtr, bool cMemoryOwn, global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cMemoryOwn) {
      global::Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(SCLibDelegateFactory obj) {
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

  ~SCLibDelegateFactory()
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

  public virtual bool hasSCLibDelegate(SCLibDelegateFactory.SCLibDelegateID delegateID) {
    // The enum is passed as its int value; for example, SCLIB_DELEGATE_BLE crosses as 2.
    return sclibPINVOKE.SCLibDelegateFactory_hasSCLibDelegate(swigCPtr, (int)delegateID);
  }

  public virtual SCIObj getSCLibDelegate(SCLibDelegateFactory.SCLibDelegateID delegateID) {
    IntPtr cPtr = sclibPINVOKE.SCLibDelegateFactory_getSCLibDelegate(swigCPtr, (int)delegateID);
    // A non-zero pointer is wrapped as an owning SCIObj, so release of the native object passes to
    // that wrapper's registration.
    return (cPtr == IntPtr.Zero) ? null : new SCIObj(cPtr, true);
  }

  public SCLibDelegateFactory() : this(sclibPINVOKE.new_SCLibDelegateFactory(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Each delegate is built only for an override found by reflection; a missing override leaves
    // its slot null in the connect call.
    if (SwigDerivedClassHasMethod("hasSCLibDelegate", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCLibDelegateFactory_0(SwigDirectorhasSCLibDelegate);
    if (SwigDerivedClassHasMethod("getSCLibDelegate", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCLibDelegateFactory_1(SwigDirectorgetSCLibDelegate);
    sclibPINVOKE.SCLibDelegateFactory_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCLibDelegateFactory));
    return hasDerivedMethod;
  }

  private bool SwigDirectorhasSCLibDelegate(int delegateID) {
    // C# enum casts do not check range, so an int such as 42 arrives as an unnamed SCLibDelegateID
    // value that the override has to handle.
    return hasSCLibDelegate((SCLibDelegateFactory.SCLibDelegateID)delegateID);
  }

  private IntPtr SwigDirectorgetSCLibDelegate(int delegateID) {
    // A null result maps to IntPtr.Zero through SCIObj.getCPtr.
    return SCIObj.getCPtr(getSCLibDelegate((SCLibDelegateFactory.SCLibDelegateID)delegateID)).Handle;
  }

  /// <summary>
  /// Values count up from 0 in declaration order and end at 18 for SCLIB_DELEGATE_MDNS. Native code
  /// sees these ints, so inserting or reordering members shifts every later ID.
  /// </summary>
  public enum SCLibDelegateID {
    SCLIB_DELEGATE_ABILITY = 0,
    SCLIB_DELEGATE_AUTOMATION,
    SCLIB_DELEGATE_BLE,
    SCLIB_DELEGATE_BLE_PERIPHERAL,
    SCLIB_DELEGATE_BT_ACCESSORY,
    SCLIB_DELEGATE_CHIRP,
    SCLIB_DELEGATE_CLIPBOARD,
    SCLIB_DELEGATE_HAPTIC,
    SCLIB_DELEGATE_NFC,
    SCLIB_DELEGATE_SECURE_STORE,
    SCLIB_DELEGATE_VOICE_SERVICE,
    SCLIB_DELEGATE_VPN,
    SCLIB_DELEGATE_WEBSOCKETS,
    SCLIB_DELEGATE_WIFI,
    SCLIB_DELEGATE_URBAN_AIRSHIP,
    SCLIB_LIFECYCLE_APP_PROVIDER,
    SCLIB_URL_SESSION_PROVIDER,
    SCLIB_BT_CLASSIC_CONNECTION_PROVIDER,
    SCLIB_DELEGATE_MDNS
  }

  public delegate bool SwigDelegateSCLibDelegateFactory_0(int delegateID);
  public delegate IntPtr SwigDelegateSCLibDelegateFactory_1(int delegateID);
  private SwigDelegateSCLibDelegateFactory_0 swigDelegate0;
  private SwigDelegateSCLibDelegateFactory_1 swigDelegate1;

  /// <summary>
  /// Overrides are found by the parameter type SCLibDelegateID, not int; a method taking int would
  /// not be detected as an override.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{typeof(SCLibDelegateFactory.SCLibDelegateID)};
  private static Type[] swigMethodTypes1 = new Type[]{typeof(SCLibDelegateFactory.SCLibDelegateID)};
}

}
