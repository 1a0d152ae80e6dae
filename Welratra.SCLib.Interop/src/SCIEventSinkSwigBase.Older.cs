/*
 * Lets a managed subclass act as a native event sink by overriding dispatchEvent or
 * listenToEventType. The public constructor first creates the native object. It then registers a
 * weak handle to this wrapper, and finally passes the native side a delegate for each of the two
 * methods the runtime type overrides. Native calls arrive at the private SwigDirector methods,
 * which convert arguments and invoke the virtual method, so the subclass override runs.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;

    public class SCIEventSinkSwigBase : SCIEventSink {
        /// <summary>
        /// This pointer is typed for this class and used for object_connect and director_connect;
        /// SCIEventSink keeps its own upcast copy.
        /// </summary>
        private HandleRef swigCPtr;

        internal SCIEventSinkSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIEventSinkSwigBase)) 
        {
        }

        internal SCIEventSinkSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIEventSinkSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(SCIEventSinkSwigBase obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        public override IntPtr getNativeCPtr() {
            return swigCPtr.Handle;
        }

        ~SCIEventSinkSwigBase() {
            MarkObjectToBeFreed();
        }

        protected override void MarkObjectToBeFreed() {
            base.MarkObjectToBeFreed();
        }
    
    [DllImport("sclib-csharp", EntryPoint="CSharp_SCIEventSinkSwigBase_object_connect")] 
    static extern void SCIEventSinkSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

    private void SwigObjectConnect()
    {
        // The handle is weak, so native code can find this wrapper without keeping it alive for
        // the garbage collector.
        System.Runtime.InteropServices.GCHandle managedObj = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
        SCIEventSinkSwigBase_object_connect(SCIEventSinkSwigBase.getCPtr(this), System.Runtime.InteropServices.GCHandle.ToIntPtr(managedObj));
    }

  public SCIEventSinkSwigBase() : this(sclibPINVOKE.new_SCIEventSinkSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateSCIEventSinkSwigBase_0(IntPtr pSender, [MarshalAs(UnmanagedType.LPWStr)]string sEventID);
  public delegate bool SwigDelegateSCIEventSinkSwigBase_1([MarshalAs(UnmanagedType.LPWStr)]string arg0);

  /// <summary>
  /// The delegates are held in fields so they stay reachable while native code holds function
  /// pointers to them; a method that is not overridden leaves its field null.
  /// </summary>
  private SwigDelegateSCIEventSinkSwigBase_0 swigDelegate0;
  private SwigDelegateSCIEventSinkSwigBase_1 swigDelegate1;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("dispatchEvent", swigMethodTypes0)) swigDelegate0 = new SwigDelegateSCIEventSinkSwigBase_0(SwigDirectordispatchEvent);
    if (SwigDerivedClassHasMethod("listenToEventType", swigMethodTypes1)) swigDelegate1 = new SwigDelegateSCIEventSinkSwigBase_1(SwigDirectorlistenToEventType);
    sclibPINVOKE.SCIEventSinkSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // The result is true only when the found method is declared below this class. Example: a
    // subclass overriding only dispatchEvent yields its own type for dispatchEvent. For
    // listenToEventType it yields SCIEventSink, a superclass, so only swigDelegate0 is set.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIEventSinkSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectordispatchEvent(IntPtr pSender, [MarshalAs(UnmanagedType.LPWStr)]string sEventID) {
    // The sender's wrapper class comes from the interface name parsed out of the event ID, so the
    // override receives a typed sender rather than a raw pointer.
    dispatchEvent(sclibPINVOKE.instantiateWrapperObjForCPtrOfType(pSender, sclibPINVOKE.parseIfcNameFromEventID(sEventID)), sEventID);
  }

  private bool SwigDirectorlistenToEventType([MarshalAs(UnmanagedType.LPWStr)]string arg0) {
    return listenToEventType(arg0);
  }

  /// <summary>
  /// The lookup matches exact parameter types, so a method with other parameters is not treated as
  /// an override.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(SCIObj), typeof(string) };

  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
}
}
