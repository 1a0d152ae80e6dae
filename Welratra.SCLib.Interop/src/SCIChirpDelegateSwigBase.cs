/*
 * Lets a C# subclass supply the behavior of a native chirp delegate object. The public constructor
 * creates the native object, hands it a weak handle to this managed instance, then uses reflection
 * to find which of five methods a derived class overrides. Only those get callback delegates; the
 * rest are passed to the native connect call as null. Native calls return through the private
 * SwigDirector methods, which convert raw arguments into managed types and call the overridable
 * method.
 */
namespace Welratra.SCLib.Interop
{
    public class SCIChirpDelegateSwigBase : SCIChirpDelegate {
        /// <summary>
        /// Callback signatures as the native side sees them: the profile travels as a plain int and
        /// listeners as raw pointers, converted back by the matching SwigDirector methods.
        /// </summary>
        public delegate int SwigDelegateSCIChirpDelegateSwigBase_0(int profile);
        public delegate int SwigDelegateSCIChirpDelegateSwigBase_1();
        public delegate bool SwigDelegateSCIChirpDelegateSwigBase_2(global::System.IntPtr pListener);
        public delegate bool SwigDelegateSCIChirpDelegateSwigBase_3(global::System.IntPtr pListener);
        public delegate void SwigDelegateSCIChirpDelegateSwigBase_4();

        /// <summary>
        /// Pointer to this exact native type, while the base class is given the upcast pointer from
        /// SCIChirpDelegateSwigBase_SWIGUpcast.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// Holding the delegates in fields keeps them alive as long as this object; a field never
        /// assigned stays null in the connect call.
        /// </summary>
        private SwigDelegateSCIChirpDelegateSwigBase_0 swigDelegate0;
        private SwigDelegateSCIChirpDelegateSwigBase_1 swigDelegate1;
        private SwigDelegateSCIChirpDelegateSwigBase_2 swigDelegate2;
        private SwigDelegateSCIChirpDelegateSwigBase_3 swigDelegate3;
        private SwigDelegateSCIChirpDelegateSwigBase_4 swigDelegate4;

        [global::System.Runtime.InteropServices.DllImport("sclib-csharp", EntryPoint="CSharp_SCIChirpDelegateSwigBase_object_connect")]
        private static extern void SCIChirpDelegateSwigBase_object_connect(global::System.Runtime.InteropServices.HandleRef nativeObj, global::System.IntPtr managedObj);

        /// <summary>
        /// Uses delete_SCIChirpDelegateSwigBase as the destructor when no other is supplied.
        /// </summary>
        internal SCIChirpDelegateSwigBase(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIChirpDelegateSwigBase)) { }
        internal SCIChirpDelegateSwigBase(global::System.IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIChirpDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
        /// throwing.
        /// </summary>
        internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIChirpDelegateSwigBase obj) {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }
        public override global::System.IntPtr getNativeCPtr() {
            return swigCPtr.Handle;
        }

        /// <summary>
        /// The finalizer only marks the native object for freeing through the base class.
        /// </summary>
        ~SCIChirpDelegateSwigBase() {
            MarkObjectToBeFreed ();
        }

        protected override void MarkObjectToBeFreed () {
            base.MarkObjectToBeFreed ();
        }

      private void SwigObjectConnect() {
        // A weak handle does not keep this object alive; native code gets only the handle's IntPtr
        // to find it again.
        global::System.Runtime.InteropServices.GCHandle gch = global::System.Runtime.InteropServices.GCHandle.Alloc(this, global::System.Runtime.InteropServices.GCHandleType.Weak);
        System.IntPtr gchp = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(gch);
        SCIChirpDelegateSwigBase_object_connect(getCPtr(this), gchp);
        return;
      }

        /// <summary>
        /// Order matters: the native object must exist, with ownership set to true, before the
        /// object and director connects use swigCPtr.
        /// </summary>
        public SCIChirpDelegateSwigBase() : this(sclibPINVOKE.new_SCIChirpDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
    }

        private void SwigDirectorConnect() {
            // For example, a subclass overriding startChirpReceiving(SCChirpSDKProfile) gets
            // swigDelegate0 set, so native start calls reach its override.
            if (SwigDerivedClassHasMethod("startChirpReceiving", swigMethodTypes0))
                swigDelegate0 = new SwigDelegateSCIChirpDelegateSwigBase_0(SwigDirectorstartChirpReceiving);
            if (SwigDerivedClassHasMethod("stopChirpReceiving", swigMethodTypes1))
                swigDelegate1 = new SwigDelegateSCIChirpDelegateSwigBase_1(SwigDirectorstopChirpReceiving);
            if (SwigDerivedClassHasMethod("registerListener", swigMethodTypes2))
                swigDelegate2 = new SwigDelegateSCIChirpDelegateSwigBase_2(SwigDirectorregisterListener);
            if (SwigDerivedClassHasMethod("unregisterListener", swigMethodTypes3))
                swigDelegate3 = new SwigDelegateSCIChirpDelegateSwigBase_3(SwigDirectorunregisterListener);
            if (SwigDerivedClassHasMethod("shutdown", swigMethodTypes4))
                swigDelegate4 = new SwigDelegateSCIChirpDelegateSwigBase_4(SwigDirectorshutdown);
            sclibPINVOKE.SCIChirpDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4);
        }

        private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
            // The exact parameter types select the overload. The result counts as an override only
            // when the declaring type is a strict subclass, so methods declared here or in
            // SCIChirpDelegate yield false.
            System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
            bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIChirpDelegateSwigBase));
            return hasDerivedMethod;
        }

        private int SwigDirectorstartChirpReceiving(int profile) {
            // The native int is cast directly to the SCChirpSDKProfile enum without a range check.
            return this.startChirpReceiving((SCChirpSDKProfile)profile);
        }

        private int SwigDirectorstopChirpReceiving() {
            return this.stopChirpReceiving();
        }

        private bool SwigDirectorregisterListener(System.IntPtr pListener) {
            // A zero pointer becomes null; otherwise a new SCIChirpListener wrapper is built with
            // its ownership flag set to true.
            return this.registerListener((pListener == System.IntPtr.Zero) ? null : new SCIChirpListener(pListener, true));
        }

        private bool SwigDirectorunregisterListener(System.IntPtr pListener) {
            return this.unregisterListener((pListener == System.IntPtr.Zero) ? null : new SCIChirpListener(pListener, true));
        }

        private void SwigDirectorshutdown() {
            this.shutdown();
        }

        /// <summary>
        /// Each array lists the parameter types of one overridable method. Empty arrays match the
        /// parameterless stopChirpReceiving and shutdown.
        /// </summary>
        private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(SCChirpSDKProfile) };
        private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] {  };
        private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] { typeof(SCIChirpListener) };
        private static global::System.Type[] swigMethodTypes3 = new global::System.Type[] { typeof(SCIChirpListener) };
        private static global::System.Type[] swigMethodTypes4 = new global::System.Type[] {  };
    }
}
