/*
 * Lets a managed subclass act as a native event sink. The public constructor creates the native
 * object and connects a weak GCHandle to it. It then registers callback delegates, but only for
 * dispatchEvent and listenToEventType overrides that a subclass actually declares. Native
 * callbacks come back through the SwigDirector methods, which turn raw pointers into wrappers and
 * call the virtual methods.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIEventSinkSwigBase : SCIEventSink {
  private HandleRef swigCPtr;

  internal SCIEventSinkSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIEventSinkSwigBase)) {
  }

  internal SCIEventSinkSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIEventSinkSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIEventSinkSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIEventSinkSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  [global::System.Runtime.InteropServices.DllImport("sclib-csharp", EntryPoint="CSharp_SCIEventSinkSwigBase_object_connect")]
  static extern void SCIEventSinkSwigBase_object_connect(global::System.Runtime.InteropServices.HandleRef nativeObj, global::System.IntPtr managedObj);
  private void SwigObjectConnect() {
    // A weak handle lets native code reach this wrapper without keeping it alive for the
    // collector.
    System.Runtime.InteropServices.GCHandle gch = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
    SCIEventSinkSwigBase_object_connect(SCIEventSinkSwigBase.getCPtr(this), System.Runtime.InteropServices.GCHandle.ToIntPtr(gch));
  }

  /// <summary>
  /// Both connect steps run after the chained constructors have set swigCPtr, which they pass to
  /// native code.
  /// </summary>
  public SCIEventSinkSwigBase() : this(sclibPINVOKE.new_SCIEventSinkSwigBase(), true) {
    SwigObjectConnect();
  SwigDirectorConnect();
  }

  /// <summary>
  /// LPWStr marshalling means the event id and type strings arrive from native code as UTF-16.
  /// </summary>
  public delegate void SwigDelegateSCIEventSinkSwigBase_0(IntPtr pSender, [MarshalAs(UnmanagedType.LPWStr)] string sEventID);
  public delegate bool SwigDelegateSCIEventSinkSwigBase_1([MarshalAs(UnmanagedType.LPWStr)] string arg0);

  /// <summary>
  /// These type lists must match the parameter lists of dispatchEvent(SCIObj, string) and
  /// listenToEventType(string) exactly, or the reflection lookup below will not find them.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[]{typeof(SCIObj), typeof(string)};
  private static System.Type[] swigMethodTypes1 = new System.Type[]{typeof(string)};

  private SwigDelegateSCIEventSinkSwigBase_0 swigDelegate0;
  private SwigDelegateSCIEventSinkSwigBase_1 swigDelegate1;

  /// <summary>
  /// GetMethod returns the most derived public or non-public instance method with these parameters.
  /// It counts as overridden only when that method is declared in a class below
  /// SCIEventSinkSwigBase.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Type methodClass = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType;
    return methodClass.IsSubclassOf(typeof(SCIEventSinkSwigBase));
  }

  /// <summary>
  /// A delegate not overridden stays null and is passed as null. Created delegates are kept in
  /// fields so the collector does not reclaim them while native code holds them.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("dispatchEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIEventSinkSwigBase_0(SwigDirectordispatchEvent);
    if (SwigDerivedClassHasMethod("listenToEventType", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIEventSinkSwigBase_1(SwigDirectorlistenToEventType);
    sclibPINVOKE.SCIEventSinkSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private void SwigDirectordispatchEvent(IntPtr pSender, string sEventID) {
    // The sender's wrapper type comes from the interface name parsed out of sEventID, and the same
    // id is then passed on to dispatchEvent.
    dispatchEvent(sclibPINVOKE.instantiateWrapperObjForCPtrOfType(pSender, sclibPINVOKE.parseIfcNameFromEventID(sEventID)), sEventID);
  }

  private bool SwigDirectorlistenToEventType(string arg0) {
    return listenToEventType(arg0);
  }

}

}
