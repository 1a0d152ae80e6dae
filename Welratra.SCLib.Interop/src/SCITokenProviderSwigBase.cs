/*
 * Exposes a native token-provider interface to managed code in both directions. SCITokenProviderCB
 * wraps a native callback object, and its methods forward a fetched token or a failure into native
 * code. SCITokenProviderSwigBase creates a native provider object and hands it a weak handle to
 * itself plus one delegate for each overridable method that a subclass declares. Native code then
 * calls those delegates, which convert the arguments and call the matching virtual method; fetch
 * and custom-authentication requests get a callback wrapper to report their outcome through. The
 * enum between them is a plain list of list-item styles.
 */
namespace Welratra.SCLib.Interop
{
	using System;
	using System.Runtime.InteropServices;
	
	public class SCITokenProviderCB : SCIObj {
	  /// <summary>
	  /// Holds the native pointer to this callback type, which may differ from the upcast pointer
	  /// given to the base constructor.
	  /// </summary>
	  private HandleRef swigCPtr;

	  internal SCITokenProviderCB(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCITokenProviderCB)) {
	  }

	  internal SCITokenProviderCB(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITokenProviderCB_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
	    swigCPtr = new HandleRef(this, cPtr);
	  }

	  /// <summary>
	  /// A null wrapper maps to a zero handle, so native code receives a null pointer rather than a
	  /// managed exception being thrown here.
	  /// </summary>
	  internal static HandleRef getCPtr(SCITokenProviderCB obj) {
	    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	  }
	  
	  public override IntPtr getNativeCPtr() {
		return swigCPtr.Handle;
	  }
	  
 	  /// <summary>
 	  /// The finalizer frees nothing itself; it only marks the native object through the shared
 	  /// base logic.
 	  /// </summary>
 	  ~SCITokenProviderCB() {
        MarkObjectToBeFreed();
	  }
	  
	  protected override void MarkObjectToBeFreed() {
		base.MarkObjectToBeFreed();
	  }
	  
	  /// <summary>
	  /// After the native call, any exception recorded as pending during it is rethrown here on the
	  /// managed side.
	  /// </summary>
	  public virtual void onTokenReady(string sToken, bool didPrompt, SCIPropertyBag pAdditionals) {
	    sclibPINVOKE.SCITokenProviderCB_onTokenReady(swigCPtr, sToken, didPrompt, SCIPropertyBag.getCPtr(pAdditionals));
	    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	  }
	
	  public virtual void onTokenFetchFailed(string sError) {
	    sclibPINVOKE.SCITokenProviderCB_onTokenFetchFailed__SWIG_0(swigCPtr, sError);
	    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
	  }
	
	  /// <summary>
	  /// Unlike the overload that takes an error string, this one does not check for a pending
	  /// exception after the call.
	  /// </summary>
	  public virtual void onTokenFetchFailed() {
	    sclibPINVOKE.SCITokenProviderCB_onTokenFetchFailed__SWIG_1(swigCPtr);
	  }
	
	}

}
namespace Welratra.SCLib.Interop
{
	/// <summary>
	/// Members take the implicit values 0 through 5 in declaration order, so reordering them
	/// changes the numbers used for each style.
	/// </summary>
	public enum NewWizListItemStyle
	{
	 	NEWWIZ_LIST_ITEM_STYLE_DEFAULT,
		NEWWIZ_LIST_ITEM_STYLE_LARGE_ICON_ON_LEFT,
		NEWWIZ_LIST_ITEM_STYLE_LARGE_TINTED_ICON_ON_LEFT,
		NEWWIZ_LIST_ITEM_STYLE_PRESSABLE,
		NEWWIZ_LIST_ITEM_STYLE_PRESSABLE_WITH_LARGE_ICON_ON_LEFT,
		NEWWIZ_LIST_ITEM_STYLE_PRESSABLE_WITH_LARGE_TINTED_ICON_ON_LEFT
	}
}
namespace Welratra.SCLib.Interop
{
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;
	
	public class SCITokenProviderSwigBase : SCITokenProvider {
	  /// <summary>
	  /// This overload pairs the native delete function with the pointer, as the destructor used
	  /// when this wrapper owns the native object.
	  /// </summary>
	  internal SCITokenProviderSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCITokenProviderSwigBase)) {
	  }

	  internal SCITokenProviderSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITokenProviderSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
	    swigCPtr = new HandleRef(this, cPtr);
	  }

	  internal static HandleRef getCPtr(SCITokenProviderSwigBase obj) {
	    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	  }
	  
	  public override IntPtr getNativeCPtr() {
		return swigCPtr.Handle;
	  }
	  
 	  ~SCITokenProviderSwigBase() {
        MarkObjectToBeFreed();
	  }
	  
	  protected override void MarkObjectToBeFreed() {
		base.MarkObjectToBeFreed();
	  }
	  
	  private HandleRef swigCPtr;
	  /// <summary>
	  /// The delegates are kept in fields because native code holds their function pointers, and a
	  /// collected delegate would leave those pointers dangling.
	  /// </summary>
	  private SwigDelegateSCITokenProviderSwigBase_0 swigDelegate0;
	  private SwigDelegateSCITokenProviderSwigBase_1 swigDelegate1;
	  private SwigDelegateSCITokenProviderSwigBase_2 swigDelegate2;
	  private SwigDelegateSCITokenProviderSwigBase_3 swigDelegate3;
	  private SwigDelegateSCITokenProviderSwigBase_4 swigDelegate4;
	
	  private void SwigObjectConnect() {
	    // A weak handle lets native code find this wrapper without keeping it from being
	    // collected.
	    GCHandle gch = GCHandle.Alloc(this,GCHandleType.Weak);
	    SCITokenProviderSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(gch));
	  }

	  [DllImport("sclib-csharp", EntryPoint="CSharp_SCITokenProviderSwigBase_object_connect")]
	  private static extern void SCITokenProviderSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

	  /// <summary>
	  /// The native object is created and owned first, so that swigCPtr is set before the object
	  /// and director connections both pass it to native code.
	  /// </summary>
	  public SCITokenProviderSwigBase() : this(sclibPINVOKE.new_SCITokenProviderSwigBase(), true) {
	    SwigObjectConnect();
	    SwigDirectorConnect();
	  }

	  /// <summary>
	  /// Only methods that a subclass declares get a delegate; every other slot is passed to native
	  /// code as null.
	  /// </summary>
	  private void SwigDirectorConnect() {
	    if (SwigDerivedClassHasMethod("fetchUserToken", swigMethodTypes0))
	      swigDelegate0 = new SwigDelegateSCITokenProviderSwigBase_0(SwigDirectorfetchUserToken);
	    if (SwigDerivedClassHasMethod("getToken", swigMethodTypes1))
	      swigDelegate1 = new SwigDelegateSCITokenProviderSwigBase_1(SwigDirectorgetToken);
	    if (SwigDerivedClassHasMethod("signOut", swigMethodTypes2))
	      swigDelegate2 = new SwigDelegateSCITokenProviderSwigBase_2(SwigDirectorsignOut);
	    if (SwigDerivedClassHasMethod("customAuthentication", swigMethodTypes3))
	      swigDelegate3 = new SwigDelegateSCITokenProviderSwigBase_3(SwigDirectorcustomAuthentication);
	    if (SwigDerivedClassHasMethod("clearAllTokens", swigMethodTypes4))
	      swigDelegate4 = new SwigDelegateSCITokenProviderSwigBase_4(SwigDirectorclearAllTokens);
	    sclibPINVOKE.SCITokenProviderSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4);
	  }

	  /// <summary>
	  /// GetMethod finds the most derived method with exactly these parameter types. For example, a
	  /// subclass that overrides getToken(string, SCTokenPurpose) yields a method whose
	  /// DeclaringType is that subclass, so the result is true. A method that is not overridden is
	  /// declared on this class or an ancestor, and IsSubclassOf returns false for both.
	  /// </summary>
	  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
	    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
	    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCITokenProviderSwigBase));
	    return hasDerivedMethod;
	  }

	  private void SwigDirectorfetchUserToken(int purpose, [MarshalAs(UnmanagedType.LPWStr)]string sCustomerId, bool bForceFetch, bool bInteractive, [MarshalAs(UnmanagedType.LPWStr)]string sNavigationHint, IntPtr pCb) {
	    // The native purpose arrives as an int and is cast to the enum. The callback wrapper is
	    // built with ownership set, so its native object is released through the wrapper's
	    // destructor delegate; a null pointer becomes a null argument.
	    fetchUserToken((SCITokenManager.SCTokenPurpose)purpose, sCustomerId, bForceFetch, bInteractive, sNavigationHint, pCb == IntPtr.Zero ? null : new SCITokenProviderCB(pCb, true));
	  }

	  /// <summary>
	  /// The returned string is marshalled back to native code as a wide-character string.
	  /// </summary>
	  [return: MarshalAs(UnmanagedType.LPWStr)]
	  private string SwigDirectorgetToken([MarshalAs(UnmanagedType.LPWStr)]string sCustomerId, int purpose) {
	    return getToken(sCustomerId, (SCITokenManager.SCTokenPurpose)purpose);
	  }

	  private void SwigDirectorsignOut([MarshalAs(UnmanagedType.LPWStr)]string sCustomerId) {
	    signOut(sCustomerId);
	  }

	  private void SwigDirectorcustomAuthentication([MarshalAs(UnmanagedType.LPWStr)]string sCustomerId, [MarshalAs(UnmanagedType.LPWStr)]string sUsername, [MarshalAs(UnmanagedType.LPWStr)]string sPassword, IntPtr pCb) {
	    // As in the fetch path, a null callback pointer becomes a null argument; otherwise the
	    // call receives an owning wrapper.
	    customAuthentication(sCustomerId, sUsername, sPassword, pCb == IntPtr.Zero ? null : new SCITokenProviderCB(pCb, true));
	  }

	  private void SwigDirectorclearAllTokens() {
	    clearAllTokens();
	  }

	  /// <summary>
	  /// These arrays must match the virtual methods' parameter lists exactly, or the override
	  /// check never finds the derived method.
	  /// </summary>
	  private static Type[] swigMethodTypes0 = new Type[] { typeof(SCITokenManager.SCTokenPurpose), typeof(string), typeof(bool), typeof(bool), typeof(string), typeof(SCITokenProviderCB) };
	  private static Type[] swigMethodTypes1 = new Type[] { typeof(string), typeof(SCITokenManager.SCTokenPurpose) };
	  private static Type[] swigMethodTypes2 = new Type[] { typeof(string) };
	  private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(string), typeof(string), typeof(SCITokenProviderCB) };
	  private static Type[] swigMethodTypes4 = new Type[] {  };
	  /// <summary>
	  /// The delegate signatures use int for the purpose and IntPtr for callbacks so that they
	  /// match the native function-pointer layout. The director methods above convert those raw
	  /// values to managed types.
	  /// </summary>
	  public delegate void SwigDelegateSCITokenProviderSwigBase_0(int purpose, [MarshalAs(UnmanagedType.LPWStr)]string sCustomerId, bool bForceFetch, bool bInteractive, [MarshalAs(UnmanagedType.LPWStr)]string sNavigationHint, IntPtr pCb);
	  [return: MarshalAs(UnmanagedType.LPWStr)]
	  public delegate string SwigDelegateSCITokenProviderSwigBase_1([MarshalAs(UnmanagedType.LPWStr)]string sCustomerId, int purpose);
	  public delegate void SwigDelegateSCITokenProviderSwigBase_2([MarshalAs(UnmanagedType.LPWStr)]string sCustomerId);
	  public delegate void SwigDelegateSCITokenProviderSwigBase_3([MarshalAs(UnmanagedType.LPWStr)]string sCustomerId, [MarshalAs(UnmanagedType.LPWStr)]string sUsername, [MarshalAs(UnmanagedType.LPWStr)]string sPassword, IntPtr pCb);
	  public delegate void SwigDelegateSCITokenProviderSwigBase_4();
	
	}
}
