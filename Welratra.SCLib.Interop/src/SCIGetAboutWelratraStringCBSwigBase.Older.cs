/*
 * Lets a managed subclass receive the about-string from native code by overriding
 * updateGetAboutWelratraString. The public constructor creates an owned native object and links it
 * to this wrapper through a weak GC handle. It then registers a delegate only if the runtime type
 * overrides the method. Native calls come in through SwigDirectorupdateGetAboutWelratraString,
 * which calls the virtual method so the override runs.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Managed base for receiving the product information text: override
    /// updateGetAboutWelratraString in a subclass.
    /// </summary>
    public class SCIGetAboutWelratraStringCBSwigBase : SCIGetAboutWelratraStringCB {
        private HandleRef swigCPtr;

        internal SCIGetAboutWelratraStringCBSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIGetAboutWelratraStringCBSwigBase)) 
        {
        }

        internal SCIGetAboutWelratraStringCBSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIGetAboutWelratraStringCBSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(SCIGetAboutWelratraStringCBSwigBase obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        public override IntPtr getNativeCPtr() {
            return swigCPtr.Handle;
        }

        ~SCIGetAboutWelratraStringCBSwigBase() {
            MarkObjectToBeFreed();
        }

        protected override void MarkObjectToBeFreed() {
            base.MarkObjectToBeFreed();
        }
    
    [DllImport("sclib-csharp", EntryPoint="CSharp_SCIGetAboutWelratraStringCBSwigBase_object_connect")] 
    static extern void SCIGetAboutWelratraStringCBSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

    private void SwigObjectConnect()
    {
        // The handle is weak, so native code can reach this wrapper without keeping it from being
        // collected.
        System.Runtime.InteropServices.GCHandle managedObj = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
        SCIGetAboutWelratraStringCBSwigBase_object_connect(SCIGetAboutWelratraStringCBSwigBase.getCPtr(this), System.Runtime.InteropServices.GCHandle.ToIntPtr(managedObj));
    }

  public SCIGetAboutWelratraStringCBSwigBase() : this(sclibPINVOKE.new_SCIGetAboutWelratraStringCBSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateSCIGetAboutWelratraStringCBSwigBase_0([MarshalAs(UnmanagedType.LPWStr)]string sAboutWelratra);

  /// <summary>
  /// The delegate is kept in a field so it stays reachable as long as this wrapper, while native
  /// code may call through it.
  /// </summary>
  private SwigDelegateSCIGetAboutWelratraStringCBSwigBase_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("updateGetAboutWelratraString", swigMethodTypes0)) swigDelegate0 = new SwigDelegateSCIGetAboutWelratraStringCBSwigBase_0(SwigDirectorupdateGetAboutWelratraString);
    // A null delegate is passed when the method is not overridden, as happens when this class is
    // instantiated directly.
    sclibPINVOKE.SCIGetAboutWelratraStringCBSwigBase_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Example: for a subclass that overrides the method, DeclaringType is that subclass and the
    // test is true. Without an override it is SCIGetAboutWelratraStringCB, a superclass, so the
    // test is false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIGetAboutWelratraStringCBSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectorupdateGetAboutWelratraString([MarshalAs(UnmanagedType.LPWStr)]string sAboutWelratra) {
    updateGetAboutWelratraString(sAboutWelratra);
  }

  /// <summary>
  /// This is the parameter list an override must match exactly for the lookup to find it.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(string) };
}
}
