/*
 * Wraps native search, secure-storage and security-context objects so managed code can drive them
 * through the static sclibPINVOKE entry points. Every class keeps a HandleRef to its own native
 * pointer, gives the SCIObj base a pointer converted by a SWIGUpcast call plus an ownership flag
 * and a destructor delegate, and has its finalizer call MarkObjectToBeFreed. A search is built by
 * filling an SCISearchParameters from createSearchParameters, handing it to an SCISearchQuery with
 * setSearchParameters, calling runSearchQuery, and reading status, errors and order back from the
 * query. SCISecureStoreSwigBase runs the other way: native code calls back into a managed subclass
 * through delegates registered when it is constructed.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle for a native browse item. Besides the lifetime plumbing it has one operation,
/// attaching a child data source.
/// </summary>
public class SCISearchHistoryViewBrowseItem : SCIObj {
  /// <summary>
  /// Pointer to the derived native object, used for this class's own P/Invoke calls. A HandleRef
  /// keeps this wrapper from being collected while a native call that received it is still running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Chains to the three-argument constructor, supplying the native delete function as the
  /// destructor that SCIObj will receive.
  /// </summary>
  internal SCISearchHistoryViewBrowseItem(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISearchHistoryViewBrowseItem)) {
  }

  /// <summary>
  /// The base is given the pointer returned by the upcast call, while this class keeps the original
  /// cPtr. Base-class calls and derived-class calls can therefore each use the pointer that matches
  /// their native type.
  /// </summary>
  internal SCISearchHistoryViewBrowseItem(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISearchHistoryViewBrowseItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a possibly null wrapper into the HandleRef handed to native calls. A null argument
  /// becomes IntPtr.Zero, so the native side receives a null pointer rather than a .NET exception
  /// being thrown.
  /// </summary>
  internal static HandleRef getCPtr(SCISearchHistoryViewBrowseItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the derived pointer held here, not the upcast pointer that was given to the base.
  /// </summary>
  public override System.IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer does no freeing itself. It calls MarkObjectToBeFreed, and the actual release is
  /// left to the base.
  /// </summary>
  ~SCISearchHistoryViewBrowseItem() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed ();
  }

  /// <summary>
  /// A null datasource reaches native code as a zero pointer through getCPtr. The managed
  /// datasource object is not stored here.
  /// </summary>
  public virtual void setChildDataSource(SCIBrowseDataSource datasource) {
    sclibPINVOKE.SCISearchHistoryViewBrowseItem_setChildDataSource(swigCPtr, SCIBrowseDataSource.getCPtr(datasource));
  }
}

}
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds the inputs of a search: term, service list, explicit-content filter, collation and catalog
/// scope. Each getter reads its value from native code on every call, and nothing is cached on the
/// managed side.
/// </summary>
public class SCISearchParameters : SCIObj {
  private HandleRef swigCPtr;

  internal SCISearchParameters(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISearchParameters)) {
  }

  internal SCISearchParameters(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISearchParameters_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISearchParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  ~SCISearchParameters() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed ();
  }

  /// <summary>
  /// Returns null when native creation yields a zero pointer. Otherwise the new wrapper is created
  /// with cMemoryOwn set to true.
  /// </summary>
  public static SCISearchParameters createSearchParameters() {
    IntPtr cPtr = sclibPINVOKE.SCISearchParameters_createSearchParameters();
    return (cPtr == IntPtr.Zero) ? null : new SCISearchParameters(cPtr, true);
  }

  /// <summary>
  /// Unlike setSearchTerm, this call does not check SWIGPendingException afterwards.
  /// </summary>
  public virtual string getCategoryString() {
    string ret = sclibPINVOKE.SCISearchParameters_getCategoryString(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each call wraps whatever pointer comes back in a new SCIPropertyBag with the ownership flag
  /// set to true. Two calls therefore give two distinct managed objects, and a zero pointer gives
  /// null.
  /// </summary>
  public virtual SCIPropertyBag getQueryParams() {
    IntPtr cPtr = sclibPINVOKE.SCISearchParameters_getQueryParams(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual void setSearchTerm(string sTerm) {
    sclibPINVOKE.SCISearchParameters_setSearchTerm(swigCPtr, sTerm);
    // Native code can record an exception during the call. It is rethrown here on the managed
    // thread, so a rejected term surfaces as a .NET exception right after the native call returns.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getSearchTerm() {
    string ret = sclibPINVOKE.SCISearchParameters_getSearchTerm(swigCPtr);
    return ret;
  }

  public virtual void setFilterExplicitContent(bool bFilter) {
    sclibPINVOKE.SCISearchParameters_setFilterExplicitContent(swigCPtr, bFilter);
  }

  /// <summary>
  /// The searchable is passed by pointer only, and a null argument passes a zero pointer.
  /// </summary>
  public virtual void addToServiceList(SCISearchable searchable) {
    sclibPINVOKE.SCISearchParameters_addToServiceList(swigCPtr, SCISearchable.getCPtr(searchable));
  }

  /// <summary>
  /// Like getServiceAccounts, returns a freshly wrapped SCIStringArray with ownership set to true,
  /// or null on a zero pointer.
  /// </summary>
  public virtual SCIStringArray getServiceIds() {
    IntPtr cPtr = sclibPINVOKE.SCISearchParameters_getServiceIds(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual SCIStringArray getServiceAccounts() {
    IntPtr cPtr = sclibPINVOKE.SCISearchParameters_getServiceAccounts(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  /// <summary>
  /// The enum travels as its underlying int. For example, COLLATE_BY_RESOURCE is sent as 1.
  /// </summary>
  public virtual void setCollateBy(SCISearchParameters.SCISearchCollationType collateBy) {
    sclibPINVOKE.SCISearchParameters_setCollateBy(swigCPtr, (int)collateBy);
  }

  public virtual SCISearchCollationType getCollateBy() {
    // The native int is cast with no range check. A value such as 5 would yield an
    // SCISearchCollationType that matches neither named member.
    SCISearchParameters.SCISearchCollationType ret = (SCISearchParameters.SCISearchCollationType)sclibPINVOKE.SCISearchParameters_getCollateBy(swigCPtr);
    return ret;
  }

  public virtual void setCatalogScope(SCISearchable.SCISearchCatalogScope catalogScope) {
    sclibPINVOKE.SCISearchParameters_setCatalogScope(swigCPtr, (int)catalogScope);
  }

  /// <summary>
  /// Same unchecked int-to-enum cast as getCollateBy, this time into SCISearchable's scope enum.
  /// </summary>
  public virtual SCISearchable.SCISearchCatalogScope getCatalogScope() {
    SCISearchable.SCISearchCatalogScope ret = (SCISearchable.SCISearchCatalogScope)sclibPINVOKE.SCISearchParameters_getCatalogScope(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Members take the default C# values, COLLATE_BY_SERVICE = 0 and COLLATE_BY_RESOURCE = 1.
  /// Reordering them would change the ints exchanged with native code.
  /// </summary>
  public enum SCISearchCollationType {
    COLLATE_BY_SERVICE,
    COLLATE_BY_RESOURCE
  }

}

}
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle for one search run. It takes a parameter set, starts the search, and exposes
/// progress flags, error details and the resulting order as native-computed values.
/// </summary>
public class SCISearchQuery : SCIObj {
  private HandleRef swigCPtr;

  internal SCISearchQuery(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISearchQuery)) {
  }

  internal SCISearchQuery(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISearchQuery_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISearchQuery obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  ~SCISearchQuery() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed ();
  }

  /// <summary>
  /// Yields null if native creation returns a zero pointer. A non-null result owns its native
  /// object.
  /// </summary>
  public static SCISearchQuery createSearchQuery() {
    IntPtr cPtr = sclibPINVOKE.SCISearchQuery_createSearchQuery();
    return (cPtr == IntPtr.Zero) ? null : new SCISearchQuery(cPtr, true);
  }

  /// <summary>
  /// Only the native pointer is passed. This wrapper does not keep a reference to the managed
  /// SCISearchParameters, so that object's lifetime stays with the caller.
  /// </summary>
  public virtual void setSearchParameters(SCISearchParameters pSearchParameters) {
    sclibPINVOKE.SCISearchQuery_setSearchParameters(swigCPtr, SCISearchParameters.getCPtr(pSearchParameters));
  }

  public virtual SCISearchParameters getSearchParameters() {
    // The result is a new wrapper built from the native pointer, not the instance earlier passed
    // to setSearchParameters.
    IntPtr cPtr = sclibPINVOKE.SCISearchQuery_getSearchParameters(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCISearchParameters(cPtr, true);
  }

  /// <summary>
  /// Returns the native call's boolean directly. No pending-exception check follows it.
  /// </summary>
  public virtual bool runSearchQuery() {
    bool ret = sclibPINVOKE.SCISearchQuery_runSearchQuery(swigCPtr);
    return ret;
  }

  public virtual bool shouldShowServiceFilter() {
    bool ret = sclibPINVOKE.SCISearchQuery_shouldShowServiceFilter(swigCPtr);
    return ret;
  }

  /// <summary>
  /// shouldShowError and getLastErrorMessage are separate native reads. Nothing here ties them
  /// together or clears the message.
  /// </summary>
  public virtual bool shouldShowError() {
    bool ret = sclibPINVOKE.SCISearchQuery_shouldShowError(swigCPtr);
    return ret;
  }

  public virtual string getLastErrorMessage() {
    string ret = sclibPINVOKE.SCISearchQuery_getLastErrorMessage(swigCPtr);
    return ret;
  }

  public virtual SCIStringArray getServiceIDsWithErrors() {
    // Service IDs that reported errors, as a newly wrapped owned SCIStringArray, or null when the
    // native pointer is zero.
    IntPtr cPtr = sclibPINVOKE.SCISearchQuery_getServiceIDsWithErrors(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual SCIStringArray getOrder() {
    IntPtr cPtr = sclibPINVOKE.SCISearchQuery_getOrder(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  /// <summary>
  /// isSearching and isDead are read live from native code on each call, so their values can change
  /// between calls.
  /// </summary>
  public virtual bool isSearching() {
    bool ret = sclibPINVOKE.SCISearchQuery_isSearching(swigCPtr);
    return ret;
  }

  public virtual bool isDead() {
    bool ret = sclibPINVOKE.SCISearchQuery_isDead(swigCPtr);
    return ret;
  }

}

}
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Read-only view of one search result. It has no public constructor or factory here, so instances
/// come only from internal code that holds a native pointer.
/// </summary>
public class SCISearchResultBrowseItem : SCIObj {
  private HandleRef swigCPtr;

  internal SCISearchResultBrowseItem(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISearchResultBrowseItem)) {
  }

  internal SCISearchResultBrowseItem(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISearchResultBrowseItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISearchResultBrowseItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  ~SCISearchResultBrowseItem() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed ();
  }

  /// <summary>
  /// Returns a new owned SCIPropertyBag per call, or null when the native pointer is zero.
  /// </summary>
  public virtual SCIPropertyBag getItemProperties() {
    IntPtr cPtr = sclibPINVOKE.SCISearchResultBrowseItem_getItemProperties(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual string getItemCategoryId() {
    string ret = sclibPINVOKE.SCISearchResultBrowseItem_getItemCategoryId(swigCPtr);
    return ret;
  }

  public virtual string getItemCategoryTitle() {
    string ret = sclibPINVOKE.SCISearchResultBrowseItem_getItemCategoryTitle(swigCPtr);
    return ret;
  }

  public virtual string getBrowseIndex() {
    string ret = sclibPINVOKE.SCISearchResultBrowseItem_getBrowseIndex(swigCPtr);
    return ret;
  }

}

}
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// String-keyed store of string blobs. The three blob methods each check for a pending native
/// exception after the call, and isSecure does not.
/// </summary>
public class SCISecureStore : SCIObj {
  private HandleRef swigCPtr;

  internal SCISecureStore(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISecureStore)) {
  }

  internal SCISecureStore(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISecureStore_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISecureStore obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  ~SCISecureStore() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed ();
  }

  /// <summary>
  /// The native result is captured first, then any pending exception is thrown, so a native error
  /// replaces the boolean return rather than being reported through it.
  /// </summary>
  public virtual bool setBlob(string sKey, string sData) {
    bool ret = sclibPINVOKE.SCISecureStore_setBlob(swigCPtr, sKey, sData);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A native-side exception is rethrown before the string is returned to the caller.
  /// </summary>
  public virtual string getBlob(string sKey) {
    string ret = sclibPINVOKE.SCISecureStore_getBlob(swigCPtr, sKey);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool removeBlob(string sKey) {
    bool ret = sclibPINVOKE.SCISecureStore_removeBlob(swigCPtr, sKey);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSecure() {
    bool ret = sclibPINVOKE.SCISecureStore_isSecure(swigCPtr);
    return ret;
  }

}

}
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Director base for a managed secure store. A subclass overrides setBlob, getBlob, removeBlob or
/// isSecure, and native code calls those overrides through delegates registered at construction.
/// </summary>
public class SCISecureStoreSwigBase : SCISecureStore {
  /// <summary>
  /// A separate private field from SCISecureStore's, holding this class's own native pointer. That
  /// pointer is the one given to director_connect.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCISecureStoreSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISecureStoreSwigBase)) {
  }

  internal SCISecureStoreSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISecureStoreSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISecureStoreSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  ~SCISecureStoreSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed ();
  }

  /// <summary>
  /// Callback signatures for the four store methods. Strings are marshalled as null-terminated
  /// UTF-16 (LPWStr) in both directions, including getBlob's return value.
  /// </summary>
  public delegate bool SwigDelegateSCISecureStoreSwigBase_0([MarshalAs(UnmanagedType.LPWStr)] string sKey, [MarshalAs(UnmanagedType.LPWStr)] string sData);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCISecureStoreSwigBase_1([MarshalAs(UnmanagedType.LPWStr)] string sKey);
  public delegate bool SwigDelegateSCISecureStoreSwigBase_2([MarshalAs(UnmanagedType.LPWStr)] string sKey);
  public delegate bool SwigDelegateSCISecureStoreSwigBase_3();

  /// <summary>
  /// Fields holding the callback delegates. Keeping them referenced by this wrapper stops the
  /// garbage collector from reclaiming delegates that native code still holds.
  /// </summary>
  private SwigDelegateSCISecureStoreSwigBase_0 swigDelegate0;
  private SwigDelegateSCISecureStoreSwigBase_1 swigDelegate1;
  private SwigDelegateSCISecureStoreSwigBase_2 swigDelegate2;
  private SwigDelegateSCISecureStoreSwigBase_3 swigDelegate3;

  /// <summary>
  /// Creates the native director object, owned by this wrapper, then registers callbacks. A
  /// subclass therefore gets its overrides wired up simply by calling this constructor.
  /// </summary>
  public SCISecureStoreSwigBase() : this(sclibPINVOKE.new_SCISecureStoreSwigBase(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// For each method, a delegate is created only when the runtime type overrides it. Methods that
  /// are not overridden leave their field null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("setBlob", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCISecureStoreSwigBase_0(SwigDirectorsetBlob);
    if (SwigDerivedClassHasMethod("getBlob", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCISecureStoreSwigBase_1(SwigDirectorgetBlob);
    if (SwigDerivedClassHasMethod("removeBlob", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCISecureStoreSwigBase_2(SwigDirectorremoveBlob);
    if (SwigDerivedClassHasMethod("isSecure", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCISecureStoreSwigBase_3(SwigDirectorisSecure);
    // Null delegates are passed as they are. Native code receives all four slots at once, in the
    // order setBlob, getBlob, removeBlob, isSecure.
    sclibPINVOKE.SCISecureStoreSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  /// <summary>
  /// Looks up the method on the runtime type with exactly the given parameter types, including
  /// non-public members. For example, if a subclass Foo overrides setBlob(string, string),
  /// DeclaringType is Foo, IsSubclassOf is true, and a delegate is made. Without an override,
  /// DeclaringType is SCISecureStore, and the check is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCISecureStoreSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Forwards the call through virtual dispatch, so the subclass override receives it.
  /// </summary>
  private bool SwigDirectorsetBlob([MarshalAs(UnmanagedType.LPWStr)] string sKey, [MarshalAs(UnmanagedType.LPWStr)] string sData) {
    return setBlob(sKey, sData);
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetBlob([MarshalAs(UnmanagedType.LPWStr)] string sKey) {
    return getBlob(sKey);
  }

  private bool SwigDirectorremoveBlob([MarshalAs(UnmanagedType.LPWStr)] string sKey) {
    return removeBlob(sKey);
  }

  private bool SwigDirectorisSecure() {
    return isSecure();
  }

  /// <summary>
  /// Parameter-type lists for the reflection lookups, matched by index: arrays 0–3 pair with
  /// setBlob, getBlob, removeBlob and isSecure. Being static, they are initialised before any
  /// constructor can use them.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(string), typeof(string) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes3 = new Type[] {  };
}

}
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds device and customer identity strings and a certificate environment, and forwards
/// certificate validation and logging to native code.
/// </summary>
public class SCISecurityContext : SCIObj {
  private HandleRef swigCPtr;

  internal SCISecurityContext(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISecurityContext)) {
  }

  internal SCISecurityContext(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISecurityContext_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISecurityContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  ~SCISecurityContext() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed ();
  }

  public virtual string getHHID() {
    string ret = sclibPINVOKE.SCISecurityContext_getHHID(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Like the other setters here, it rethrows any exception recorded by native code during the
  /// call.
  /// </summary>
  public virtual void setHHID(string sHHID) {
    sclibPINVOKE.SCISecurityContext_setHHID(swigCPtr, sHHID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getCustomerID() {
    string ret = sclibPINVOKE.SCISecurityContext_getCustomerID(swigCPtr);
    return ret;
  }

  public virtual void setCustomerID(string sCustomerID) {
    sclibPINVOKE.SCISecurityContext_setCustomerID(swigCPtr, sCustomerID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getSerialNumber() {
    string ret = sclibPINVOKE.SCISecurityContext_getSerialNumber(swigCPtr);
    return ret;
  }

  public virtual void setSerialNumber(string sSerialNumber) {
    sclibPINVOKE.SCISecurityContext_setSerialNumber(swigCPtr, sSerialNumber);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CertEnvironment getEnvironment() {
    // The native int is cast to CertEnvironment with no range check.
    CertEnvironment ret = (CertEnvironment)sclibPINVOKE.SCISecurityContext_getEnvironment(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The environment is set from a string but read back as a CertEnvironment through
  /// getEnvironment. The conversion happens on the native side.
  /// </summary>
  public virtual void setCertificateEnvironment(string environment) {
    sclibPINVOKE.SCISecurityContext_setCertificateEnvironment(swigCPtr, environment);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null certData is sent as a zero pointer. The result is the native boolean, with no
  /// pending-exception check.
  /// </summary>
  public virtual bool validateCertificateData(SCIData certData) {
    bool ret = sclibPINVOKE.SCISecurityContext_validateCertificateData(swigCPtr, SCIData.getCPtr(certData));
    return ret;
  }

  public virtual bool validateCertificateChain(SCICertificateChain chain) {
    bool ret = sclibPINVOKE.SCISecurityContext_validateCertificateChain(swigCPtr, SCICertificateChain.getCPtr(chain));
    return ret;
  }

  /// <summary>
  /// Passes the certificate data pointer to native code and returns nothing.
  /// </summary>
  public virtual void logCertificateData(SCIData certData) {
    sclibPINVOKE.SCISecurityContext_logCertificateData(swigCPtr, SCIData.getCPtr(certData));
  }

}

}
