/*
 * Lets a managed subclass receive playlist results from native code by overriding either or both
 * callbacks. Construction creates an owned native object and connects a weak GC handle to it. It
 * then installs a delegate for each callback the runtime type overrides and passes null for the
 * others. Native calls reach the private SwigDirector methods, which call the virtual methods so
 * the override runs.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Managed base for playlist results: override getWelratraPlaylistsSucceeded and/or
    /// getWelratraPlaylistsFailed.
    /// </summary>
    public class SCIGetWelratraPlaylistsCBSwigBase : SCIGetWelratraPlaylistsCB {
        /// <summary>
        /// This pointer is typed for this class and used by object_connect and director_connect.
        /// </summary>
        private HandleRef swigCPtr;

        internal SCIGetWelratraPlaylistsCBSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIGetWelratraPlaylistsCBSwigBase)) 
        {
        }

        internal SCIGetWelratraPlaylistsCBSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIGetWelratraPlaylistsCBSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(SCIGetWelratraPlaylistsCBSwigBase obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        public override IntPtr getNativeCPtr() {
            return swigCPtr.Handle;
        }

        ~SCIGetWelratraPlaylistsCBSwigBase() {
            MarkObjectToBeFreed();
        }

        protected override void MarkObjectToBeFreed() {
            base.MarkObjectToBeFreed();
        }
    
    [DllImport("sclib-csharp", EntryPoint="CSharp_SCIGetWelratraPlaylistsCBSwigBase_object_connect")] 
    static extern void SCIGetWelratraPlaylistsCBSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

    private void SwigObjectConnect()
    {
        // The handle is weak: native code can map back to this wrapper, but the handle does not
        // stop collection.
        System.Runtime.InteropServices.GCHandle managedObj = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
        SCIGetWelratraPlaylistsCBSwigBase_object_connect(SCIGetWelratraPlaylistsCBSwigBase.getCPtr(this), System.Runtime.InteropServices.GCHandle.ToIntPtr(managedObj));
    }

  public SCIGetWelratraPlaylistsCBSwigBase() : this(sclibPINVOKE.new_SCIGetWelratraPlaylistsCBSwigBase(), true) {
    // These calls run after the chained constructor has created the native object, since both
    // connect calls pass its handle.
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateSCIGetWelratraPlaylistsCBSwigBase_0([MarshalAs(UnmanagedType.LPWStr)]string sUniquePlaylistTitle);
  public delegate void SwigDelegateSCIGetWelratraPlaylistsCBSwigBase_1();

  /// <summary>
  /// The fields keep the delegates reachable while native code may call them; each stays null
  /// unless the matching method is overridden.
  /// </summary>
  private SwigDelegateSCIGetWelratraPlaylistsCBSwigBase_0 swigDelegate0;
  private SwigDelegateSCIGetWelratraPlaylistsCBSwigBase_1 swigDelegate1;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("getWelratraPlaylistsSucceeded", swigMethodTypes0)) swigDelegate0 = new SwigDelegateSCIGetWelratraPlaylistsCBSwigBase_0(SwigDirectorgetWelratraPlaylistsSucceeded);
    if (SwigDerivedClassHasMethod("getWelratraPlaylistsFailed", swigMethodTypes1)) swigDelegate1 = new SwigDelegateSCIGetWelratraPlaylistsCBSwigBase_1(SwigDirectorgetWelratraPlaylistsFailed);
    // Example: a subclass overriding only getWelratraPlaylistsFailed passes null for the success
    // callback and a delegate for the failure one.
    sclibPINVOKE.SCIGetWelratraPlaylistsCBSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // If the method is declared in SCIGetWelratraPlaylistsCB, it is not overridden; if it is
    // declared in a class below SCIGetWelratraPlaylistsCBSwigBase, it is overridden.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIGetWelratraPlaylistsCBSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectorgetWelratraPlaylistsSucceeded([MarshalAs(UnmanagedType.LPWStr)]string sUniquePlaylistTitle) {
    getWelratraPlaylistsSucceeded(sUniquePlaylistTitle);
  }

  private void SwigDirectorgetWelratraPlaylistsFailed() {
    getWelratraPlaylistsFailed();
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(string) };

  /// <summary>
  /// The type list is empty so the lookup matches only the parameterless
  /// getWelratraPlaylistsFailed.
  /// </summary>
  private static Type[] swigMethodTypes1 = new Type[] {  };
}
}
