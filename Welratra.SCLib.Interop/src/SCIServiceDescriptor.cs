/*
 * Exposes native service objects to managed code as wrapper classes: one manages app interop, one
 * receives app responses, a director base lets managed subclasses implement app callbacks, and
 * others cover service descriptors with their filters and manager, and service popups. Each
 * wrapper stores its native pointer in a HandleRef and passes it to a matching sclibPINVOKE entry
 * point. Native pointers that come back are wrapped in new wrappers that own them, or become null
 * when the pointer is zero. Every method with a string parameter checks SWIGPendingException after
 * the native call and rethrows what native code recorded. Methods without a string parameter make
 * no such check.
 */
namespace Welratra.SCLib.Interop {

  public class SCIServiceAppInteropManager : SCIObj {
    /// <summary>
    /// The HandleRef keeps this wrapper reachable until each P/Invoke call returns, so the
    /// finalizer cannot run while native code is still using the pointer.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// This constructor supplies delete_SCIServiceAppInteropManager as the destructor delegate for
    /// the base class. The caller then chooses only the pointer and whether the wrapper owns it.
    /// </summary>
    internal SCIServiceAppInteropManager(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIServiceAppInteropManager)) {
    }

    /// <summary>
    /// The base class gets the pointer after SWIGUpcast has converted it to its own native type,
    /// while swigCPtr keeps the unconverted pointer. Under multiple inheritance the two can differ
    /// in value, so neither may be used in place of the other.
    /// </summary>
    internal SCIServiceAppInteropManager(global::System.IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceAppInteropManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper becomes a HandleRef around IntPtr.Zero, so native entry points receive a null
    /// pointer and no NullReferenceException is raised on the managed side.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIServiceAppInteropManager obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    #region IDisposable Support

    /// <summary>
    /// Returns the derived pointer, not the upcast one handed to the base constructor.
    /// </summary>
    public override global::System.IntPtr  getNativeCPtr() {
      return swigCPtr.Handle;
    }

	
    /// <summary>
    /// The finalizer only forwards to MarkObjectToBeFreed. Releasing the native object is left to
    /// the base class and the destructor delegate given to it.
    /// </summary>
    ~SCIServiceAppInteropManager() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    #endregion

    public virtual bool getIsAppInteropSupported() {
      bool ret = sclibPINVOKE.SCIServiceAppInteropManager_getIsAppInteropSupported(swigCPtr);
      return ret;
    }

    /// <summary>
    /// A zero pointer becomes null; any other pointer is wrapped with cMemoryOwn true. Each call
    /// therefore yields a separate managed wrapper, even when native code returns the same pointer
    /// twice.
    /// </summary>
    public virtual SCIServiceAppInterop getServiceAppInterop() {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceAppInteropManager_getServiceAppInterop(swigCPtr);
      SCIServiceAppInterop ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIServiceAppInterop(cPtr, true);
      return ret;
    }

    /// <summary>
    /// The handler goes to native code as its pointer from getCPtr, so a null handler arrives as a
    /// null pointer. Any exception native code recorded during the call is rethrown once the call
    /// returns.
    /// </summary>
    public virtual void registerAppResponseHandler(string sResponseUri, SCIServiceAppInteropResponseDelegate pResponseHandler) {
      sclibPINVOKE.SCIServiceAppInteropManager_registerAppResponseHandler(swigCPtr, sResponseUri, SCIServiceAppInteropResponseDelegate.getCPtr(pResponseHandler));
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Only the handler's native pointer is sent; no URI accompanies the unregistration.
    /// </summary>
    public virtual void unregisterAppResponseHandler(SCIServiceAppInteropResponseDelegate pResponseHandler) {
      sclibPINVOKE.SCIServiceAppInteropManager_unregisterAppResponseHandler(swigCPtr, SCIServiceAppInteropResponseDelegate.getCPtr(pResponseHandler));
    }

    /// <summary>
    /// The property bag goes across as its native pointer. The boolean comes back unchanged, unless
    /// a pending native exception is rethrown first.
    /// </summary>
    public virtual bool handleAppResponse(string sResponseUri, SCIPropertyBag pProperties) {
      bool ret = sclibPINVOKE.SCIServiceAppInteropManager_handleAppResponse(swigCPtr, sResponseUri, SCIPropertyBag.getCPtr(pProperties));
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }
}
namespace Welratra.SCLib.Interop {

  /// <summary>
  /// Wraps a native response-handler object; instances of this class are what
  /// registerAppResponseHandler and unregisterAppResponseHandler pass to native code through
  /// getCPtr.
  /// </summary>
  public class SCIServiceAppInteropResponseDelegate : SCIObj {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    internal SCIServiceAppInteropResponseDelegate(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIServiceAppInteropResponseDelegate)) {
    }

    internal SCIServiceAppInteropResponseDelegate(global::System.IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceAppInteropResponseDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIServiceAppInteropResponseDelegate obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    #region IDisposable Support

    public override global::System.IntPtr  getNativeCPtr() {
      return swigCPtr.Handle;
    }

	
    ~SCIServiceAppInteropResponseDelegate() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    #endregion

    /// <summary>
    /// Calls the native callback directly. A null SCIStringArray or SCIPropertyBag becomes a null
    /// pointer through its getCPtr.
    /// </summary>
    public virtual bool serviceAppInteropCallback(string sResponseUri, SCIStringArray pExtraUriComponents, SCIPropertyBag pProperties) {
      bool ret = sclibPINVOKE.SCIServiceAppInteropResponseDelegate_serviceAppInteropCallback(swigCPtr, sResponseUri, SCIStringArray.getCPtr(pExtraUriComponents), SCIPropertyBag.getCPtr(pProperties));
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }
}
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Lets a managed subclass supply getAppInstallState and openApp to native code. The public
  /// constructor creates the native object, registers a weak handle to this wrapper, and gives
  /// native code delegates only for the methods the subclass overrides.
  /// </summary>
  public class SCIServiceAppInteropSwigBase : SCIServiceAppInterop {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// The delegates given to native code are held in these fields so the garbage collector cannot
    /// reclaim them while this wrapper is alive.
    /// </summary>
    private SwigDelegateSCIServiceAppInteropSwigBase_0 swigDelegate0;
    private SwigDelegateSCIServiceAppInteropSwigBase_1 swigDelegate1;

    /// <summary>
    /// This constructor wraps an existing native pointer. Unlike the public constructor, it calls
    /// neither SwigObjectConnect nor SwigDirectorConnect, so no managed overrides are wired to such
    /// wrappers.
    /// </summary>
    internal SCIServiceAppInteropSwigBase(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIServiceAppInteropSwigBase)) {
    }

    internal SCIServiceAppInteropSwigBase(global::System.IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceAppInteropSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIServiceAppInteropSwigBase obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    #region IDisposable Support

    public override global::System.IntPtr  getNativeCPtr() {
      return swigCPtr.Handle;
    }

	
    ~SCIServiceAppInteropSwigBase() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    #endregion

    /// <summary>
    /// Bound here directly instead of through sclibPINVOKE, using the native library name
    /// sclib-csharp.
    /// </summary>
    [DllImport("sclib-csharp", EntryPoint="CSharp_SCIServiceAppInteropSwigBase_object_connect")]
    private static extern void SCIServiceAppInteropSwigBase_object_connect(HandleRef nativeObj, global::System.IntPtr managedObj);
    
    /// <summary>
    /// A weak GCHandle lets native code reach this wrapper without keeping it alive. Native code
    /// receives the handle's IntPtr form, whose target becomes null once the wrapper has been
    /// collected.
    /// </summary>
    private void SwigObjectConnect() {
      GCHandle handle = GCHandle.Alloc(this, GCHandleType.Weak);
      SCIServiceAppInteropSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(handle));
    }
    

    /// <summary>
    /// Creates a new native object that this wrapper owns and then connects it. Both connect steps
    /// read swigCPtr, which the chained constructor has already set when this body runs.
    /// </summary>
    public SCIServiceAppInteropSwigBase() : this(sclibPINVOKE.new_SCIServiceAppInteropSwigBase(), true) {
      SwigObjectConnect();
      SwigDirectorConnect();
    }



    /// <summary>
    /// The string crosses as a UTF-16 pointer, and the return is an int because the managed result
    /// is cast before it is returned.
    /// </summary>
    public delegate int SwigDelegateSCIServiceAppInteropSwigBase_0([MarshalAs(UnmanagedType.LPWStr)] string sAppUri);
    
    /// <summary>
    /// The property bag arrives as a raw pointer; SwigDirectoropenApp wraps it before calling the
    /// managed method.
    /// </summary>
    public delegate bool SwigDelegateSCIServiceAppInteropSwigBase_1([MarshalAs(UnmanagedType.LPWStr)] string sAppUri, global::System.IntPtr pProperties);
    
    /// <summary>
    /// Each delegate slot stays null unless the runtime type declares its own version of the
    /// method. Both slots, null or not, go to director_connect in a single call, slot 0 first and
    /// slot 1 second.
    /// </summary>
    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("getAppInstallState", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateSCIServiceAppInteropSwigBase_0(SwigDirectorgetAppInstallState);
      if (SwigDerivedClassHasMethod("openApp", swigMethodTypes1))
        swigDelegate1 = new SwigDelegateSCIServiceAppInteropSwigBase_1(SwigDirectoropenApp);
      sclibPINVOKE.SCIServiceAppInteropSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
    }

    /// <summary>
    /// Finds an instance method, public or not, by name and exact parameter types on the runtime
    /// type, then checks which type declared it. Example: Player : SCIServiceAppInteropSwigBase
    /// overrides openApp(string, SCIPropertyBag), so GetMethod returns Player.openApp,
    /// DeclaringType is Player, IsSubclassOf is true, and delegate 1 is created. Without the
    /// override, DeclaringType is this class or one of its bases, and IsSubclassOf is false for
    /// both.
    /// </summary>
    private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
      System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
      bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIServiceAppInteropSwigBase));
      return hasDerivedMethod;
    }

    /// <summary>
    /// Native code calls this through swigDelegate0. It dispatches virtually to the subclass's
    /// getAppInstallState and casts the result to int for the return across the boundary.
    /// </summary>
    private int SwigDirectorgetAppInstallState([MarshalAs(UnmanagedType.LPWStr)] string sAppUri) {
      return (int)getAppInstallState(sAppUri);
    }

    /// <summary>
    /// A zero property pointer becomes null; any other pointer is wrapped with cMemoryOwn true
    /// before reaching the subclass's openApp. The boolean that openApp returns goes back to native
    /// code unchanged.
    /// </summary>
    private bool SwigDirectoropenApp([MarshalAs(UnmanagedType.LPWStr)] string sAppUri, global::System.IntPtr pProperties) {
      return openApp(sAppUri, (pProperties == global::System.IntPtr.Zero) ? null : new SCIPropertyBag(pProperties, true));
    }

    // Type name for each director method
    private static Type[] swigMethodTypes0 = new Type[] { typeof(string) };
    /// <summary>
    /// swigMethodTypes1 matches openApp(string, SCIPropertyBag) and swigMethodTypes0 matches
    /// getAppInstallState(string). Static field initializers run before any instance constructor,
    /// so SwigDirectorConnect can rely on both.
    /// </summary>
    private static Type[] swigMethodTypes1 = new Type[] { typeof(string), typeof(SCIPropertyBag) };
  }
}
namespace Welratra.SCLib.Interop {

  /// <summary>
  /// Read-only view of a native service description, plus factories for account operations and
  /// actions. The getters return native values directly, casting integer results to enums. The
  /// factories wrap a returned pointer as an owning wrapper, or return null for zero.
  /// </summary>
  public class SCIServiceDescriptor : SCIObj {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    internal SCIServiceDescriptor(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIServiceDescriptor)) {
    }

    internal SCIServiceDescriptor(global::System.IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIServiceDescriptor obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    #region IDisposable Support

    public override global::System.IntPtr  getNativeCPtr() {
      return swigCPtr.Handle;
    }

	
    ~SCIServiceDescriptor() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    #endregion

    public virtual string getTitle() {
      string ret = sclibPINVOKE.SCIServiceDescriptor_getTitle(swigCPtr);
      return ret;
    }

    public virtual string getShortTitle() {
      string ret = sclibPINVOKE.SCIServiceDescriptor_getShortTitle(swigCPtr);
      return ret;
    }

    public virtual string getDescription() {
      string ret = sclibPINVOKE.SCIServiceDescriptor_getDescription(swigCPtr);
      return ret;
    }

    public virtual string getID() {
      string ret = sclibPINVOKE.SCIServiceDescriptor_getID(swigCPtr);
      return ret;
    }

    public virtual string getLogoStr() {
      string ret = sclibPINVOKE.SCIServiceDescriptor_getLogoStr(swigCPtr);
      return ret;
    }

    public virtual SCIBrowseItem.SCAlbumArtType getLogoType() {
      // The native integer is cast with no range check, so a value outside the declared
      // SCAlbumArtType members still comes back as an enum value. getAuthenticationType and
      // getCredentialsType behave the same way.
      SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIServiceDescriptor_getLogoType(swigCPtr);
      return ret;
    }

    public virtual bool canAddAccount() {
      bool ret = sclibPINVOKE.SCIServiceDescriptor_canAddAccount(swigCPtr);
      return ret;
    }

    public virtual bool canRemoveAccount() {
      bool ret = sclibPINVOKE.SCIServiceDescriptor_canRemoveAccount(swigCPtr);
      return ret;
    }

    public virtual bool hasAccount() {
      bool ret = sclibPINVOKE.SCIServiceDescriptor_hasAccount(swigCPtr);
      return ret;
    }

    public virtual SCAuthenticationType getAuthenticationType() {
      SCAuthenticationType ret = (SCAuthenticationType)sclibPINVOKE.SCIServiceDescriptor_getAuthenticationType(swigCPtr);
      return ret;
    }

    public virtual bool isWelratraSoundLab() {
      bool ret = sclibPINVOKE.SCIServiceDescriptor_isWelratraSoundLab(swigCPtr);
      return ret;
    }

    public virtual bool isPreload() {
      bool ret = sclibPINVOKE.SCIServiceDescriptor_isPreload(swigCPtr);
      return ret;
    }

    public virtual bool isPreinstall() {
      bool ret = sclibPINVOKE.SCIServiceDescriptor_isPreinstall(swigCPtr);
      return ret;
    }

    public virtual bool isSessionID() {
      bool ret = sclibPINVOKE.SCIServiceDescriptor_isSessionID(swigCPtr);
      return ret;
    }

    public virtual bool isOAuth() {
      bool ret = sclibPINVOKE.SCIServiceDescriptor_isOAuth(swigCPtr);
      return ret;
    }

    /// <summary>
    /// The interface identifier travels as a string, so a pending native exception is rethrown
    /// before the boolean is returned.
    /// </summary>
    public virtual bool doesServiceAccountSupportInterface(string sIfcID) {
      bool ret = sclibPINVOKE.SCIServiceDescriptor_doesServiceAccountSupportInterface(swigCPtr, sIfcID);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The op wrapper is built before the pending-exception check. When that check throws, the
    /// caller receives the exception instead of the op.
    /// </summary>
    public virtual SCIOpValidateServiceCredentials createValidateServiceCredentialsOp(string sUsername, string sPassword) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptor_createValidateServiceCredentialsOp(swigCPtr, sUsername, sPassword);
      SCIOpValidateServiceCredentials ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOpValidateServiceCredentials(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual SCIOpAddServiceAccount createAddAccountOp(string sUsername, string sPassword) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptor_createAddAccountOp(swigCPtr, sUsername, sPassword);
      SCIOpAddServiceAccount ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOpAddServiceAccount(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// accountTier is an opaque SWIGTYPE_p_uint8_t wrapper, so native code receives a pointer to a
    /// byte rather than a numeric value.
    /// </summary>
    public virtual SCIOpAddServiceAccount createAddOAuthAccountOpWithAuthToken(string sAuthToken, string sAuthKey, string sOAuthDeviceId, string sUserIdHashCode, SWIGTYPE_p_uint8_t accountTier) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptor_createAddOAuthAccountOpWithAuthToken(swigCPtr, sAuthToken, sAuthKey, sOAuthDeviceId, sUserIdHashCode, SWIGTYPE_p_uint8_t.getCPtr(accountTier));
      SCIOpAddServiceAccount ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOpAddServiceAccount(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes a link code, redirect URI and device id, and returns an owning SCIOpAddServiceAccount
    /// or null, with the same pending-exception check as the other string-taking factories.
    /// </summary>
    public virtual SCIOpAddServiceAccount createAddOAuthAccountOpWithLinkCode(string sLinkCode, string sRedirectURI, string sOAuthDeviceId) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptor_createAddOAuthAccountOpWithLinkCode(swigCPtr, sLinkCode, sRedirectURI, sOAuthDeviceId);
      SCIOpAddServiceAccount ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOpAddServiceAccount(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  /// <summary>
  /// The native int is returned unchanged; no range or sign check is made here.
  /// </summary>
  public virtual int getMaxAccounts() {
    int ret = sclibPINVOKE.SCIServiceDescriptor_getMaxAccounts(swigCPtr);
    return ret;
  }

  public virtual SCCredentialsType getCredentialsType() {
    SCCredentialsType ret = (SCCredentialsType)sclibPINVOKE.SCIServiceDescriptor_getCredentialsType(swigCPtr);
    return ret;
  }

  public virtual bool supportsTrial() {
    bool ret = sclibPINVOKE.SCIServiceDescriptor_supportsTrial(swigCPtr);
    return ret;
  }

  public virtual bool supportsMergableTrial() {
    bool ret = sclibPINVOKE.SCIServiceDescriptor_supportsMergableTrial(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Takes no string and makes no pending-exception check. It returns a generic SCIOp rather than a
  /// typed op.
  /// </summary>
  public virtual SCIOp createProvisionTrialAccountOp() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptor_createProvisionTrialAccountOp(swigCPtr);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createProvisionCredentialedTrialAccountOp(string sUsername, string sPassword) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptor_createProvisionCredentialedTrialAccountOp(swigCPtr, sUsername, sPassword);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Despite the link-code name, this takes an auth token and key, and it returns a generic SCIOp
  /// rather than SCIOpAddServiceAccount.
  /// </summary>
  public virtual SCIOp createAddLinkCodeAccountOp(string sAuthToken, string sAuthKey) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptor_createAddLinkCodeAccountOp(swigCPtr, sAuthToken, sAuthKey);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an SCIActionContext rather than an op: an owning wrapper, or null when native code
  /// returns zero.
  /// </summary>
  public virtual SCIActionContext createAddAccountAction(string sUsername, string sPassword) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptor_createAddAccountAction(swigCPtr, sUsername, sPassword);
    SCIActionContext ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  }
}
namespace Welratra.SCLib.Interop {

  /// <summary>
  /// Wraps a native filter that accepts or rejects descriptors.
  /// SCIServiceDescriptorManager.getFilteredServiceDescriptors receives it as its native pointer.
  /// </summary>
  public class SCIServiceDescriptorFilter : SCIObj {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    internal SCIServiceDescriptorFilter(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIServiceDescriptorFilter)) {
    }

    internal SCIServiceDescriptorFilter(global::System.IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceDescriptorFilter_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIServiceDescriptorFilter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    #region IDisposable Support

    public override global::System.IntPtr  getNativeCPtr() {
      return swigCPtr.Handle;
    }

	
    ~SCIServiceDescriptorFilter() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    #endregion

    /// <summary>
    /// A null descriptor reaches native code as a null pointer, and the result comes straight back
    /// from native code.
    /// </summary>
    public virtual bool acceptsServiceDescriptor(SCIServiceDescriptor pServiceDescriptor) {
      bool ret = sclibPINVOKE.SCIServiceDescriptorFilter_acceptsServiceDescriptor(swigCPtr, SCIServiceDescriptor.getCPtr(pServiceDescriptor));
      return ret;
    }

  }
}
namespace Welratra.SCLib.Interop {

  /// <summary>
  /// Entry point for finding descriptors. The lookups by ID, SC URI or UDN each return a new owning
  /// SCIServiceDescriptor or null. getFilteredServiceDescriptors returns an enumerator, and event
  /// sinks subscribe through their native pointers.
  /// </summary>
  public class SCIServiceDescriptorManager : SCIObj {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    internal SCIServiceDescriptorManager(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIServiceDescriptorManager)) {
    }

    internal SCIServiceDescriptorManager(global::System.IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceDescriptorManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIServiceDescriptorManager obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    #region IDisposable Support

    public override global::System.IntPtr  getNativeCPtr() {
      return swigCPtr.Handle;
    }

	
    ~SCIServiceDescriptorManager() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    #endregion

    /// <summary>
    /// Sends the sink's native pointer; a null sink arrives as a null pointer.
    /// </summary>
    public virtual void subscribe(SCIEventSink pEventSink) {
      sclibPINVOKE.SCIServiceDescriptorManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
    }

    public virtual void unsubscribe(SCIEventSink pEventSink) {
      sclibPINVOKE.SCIServiceDescriptorManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
    }

    /// <summary>
    /// A null filter is sent as a null pointer. A zero result becomes null rather than an empty
    /// enumerator.
    /// </summary>
    public virtual SCIEnumerator getFilteredServiceDescriptors(SCIServiceDescriptorFilter pFilter) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptorManager_getFilteredServiceDescriptors(swigCPtr, SCIServiceDescriptorFilter.getCPtr(pFilter));
      SCIEnumerator ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
      return ret;
    }

    /// <summary>
    /// Each successful lookup creates a fresh wrapper, so two lookups of the same ID give distinct
    /// managed objects and reference equality tells nothing about the native object.
    /// </summary>
    public virtual SCIServiceDescriptor lookupServiceDescriptor(string sServiceID) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptorManager_lookupServiceDescriptor(swigCPtr, sServiceID);
      SCIServiceDescriptor ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIServiceDescriptor(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Wraps the returned pointer as an owner, or returns null for zero; getAudibleManager follows
    /// the same pattern.
    /// </summary>
    public virtual SCIServiceAccountManager getServiceAccountManager() {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptorManager_getServiceAccountManager(swigCPtr);
      SCIServiceAccountManager ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIServiceAccountManager(cPtr, true);
      return ret;
    }

    public virtual SCIServiceDescriptor lookupServiceDescriptorBySCUri(string sURI) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptorManager_lookupServiceDescriptorBySCUri(swigCPtr, sURI);
      SCIServiceDescriptor ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIServiceDescriptor(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual SCIServiceDescriptor lookupServiceDescriptorByUDN(string sUDN) {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptorManager_lookupServiceDescriptorByUDN(swigCPtr, sUDN);
      SCIServiceDescriptor ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIServiceDescriptor(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual SCIAudibleManager getAudibleManager() {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptorManager_getAudibleManager(swigCPtr);
      SCIAudibleManager ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIAudibleManager(cPtr, true);
      return ret;
    }

  }
}
namespace Welratra.SCLib.Interop {

  /// <summary>
  /// Wraps a native popup description: string getters, a label and URI per button keyed by
  /// SCServicePopupButtonType, an image, and a property bag of extra reporting values.
  /// </summary>
  public class SCIServicePopup : SCIObj {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    internal SCIServicePopup(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIServicePopup)) {
    }

    internal SCIServicePopup(global::System.IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServicePopup_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIServicePopup obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    #region IDisposable Support

    public override global::System.IntPtr  getNativeCPtr() {
      return swigCPtr.Handle;
    }

	
    ~SCIServicePopup() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    #endregion

    public virtual string getID() {
      string ret = sclibPINVOKE.SCIServicePopup_getID(swigCPtr);
      return ret;
    }

    public virtual string getServiceType() {
      string ret = sclibPINVOKE.SCIServicePopup_getServiceType(swigCPtr);
      return ret;
    }

    public virtual string getTitle() {
      string ret = sclibPINVOKE.SCIServicePopup_getTitle(swigCPtr);
      return ret;
    }

    public virtual string getSubtitle() {
      string ret = sclibPINVOKE.SCIServicePopup_getSubtitle(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Unlike the other pointer-returning methods here, this wraps the native result with no zero
    /// check, so it always returns a non-null SCImageResource.
    /// </summary>
    public virtual SCImageResource getImage() {
      SCImageResource ret = new SCImageResource(sclibPINVOKE.SCIServicePopup_getImage(swigCPtr), true);
      return ret;
    }

    /// <summary>
    /// The button type is sent as its integer value; getButtonUri uses the same key for the URI of
    /// that button.
    /// </summary>
    public virtual string getButtonLabel(SCServicePopupButtonType type) {
      string ret = sclibPINVOKE.SCIServicePopup_getButtonLabel(swigCPtr, (int)type);
      return ret;
    }

    public virtual string getButtonUri(SCServicePopupButtonType type) {
      string ret = sclibPINVOKE.SCIServicePopup_getButtonUri(swigCPtr, (int)type);
      return ret;
    }

    public virtual string getBackgroundColor() {
      string ret = sclibPINVOKE.SCIServicePopup_getBackgroundColor(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Returns null when native code returns zero, and otherwise a new owning SCIPropertyBag on
    /// each call.
    /// </summary>
    public virtual SCIPropertyBag getExtraReportingProps() {
      global::System.IntPtr cPtr = sclibPINVOKE.SCIServicePopup_getExtraReportingProps(swigCPtr);
      SCIPropertyBag ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
      return ret;
    }

  }
}
