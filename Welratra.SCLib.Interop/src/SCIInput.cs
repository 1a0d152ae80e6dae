/*
 * Managed wrappers over native library objects. Each wrapper keeps its native pointer in a
 * HandleRef and forwards its operations to a matching sclibPINVOKE entry point. Construction
 * passes the upcast pointer, an ownership flag and a class-specific delete function to the base
 * class; the finalizer later calls MarkObjectToBeFreed. Native results that are object pointers
 * come back as new owning wrappers, or as null when the pointer is zero, and a few calls then
 * rethrow an exception the native side left pending. One class works in the other direction: the
 * in-app purchase provider base lets native code call overrides written in C#, wiring only the
 * methods a subclass actually overrides.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

/// <summary>
/// Director base class. A C# subclass overrides initialize, shutdown, fetchProducts,
/// purchaseProduct or canMakePurchases, and native code reaches those overrides through the
/// delegates registered in SwigDirectorConnect.
/// </summary>
public class SCIInAppPurchaseManagerProviderSwigBase : SCIInAppPurchaseManagerProvider {
  /// <summary>
  /// Pointer to the native object as this class's own type; the base class receives the upcast
  /// pointer instead. The HandleRef keeps this wrapper reachable for the duration of each P/Invoke
  /// call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// These five fields hold the callbacks handed to native code. Native code keeps only function
  /// pointers, so the fields are what stop the delegates from being garbage collected while this
  /// object lives. A field stays null when the subclass does not override the matching method.
  /// </summary>
  private SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_0 swigDelegate0;
  private SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_1 swigDelegate1;
  private SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_2 swigDelegate2;
  private SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_3 swigDelegate3;
  private SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_4 swigDelegate4;
  
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
  
  /// <summary>
  /// Binds directly to the native connect function rather than going through sclibPINVOKE; it
  /// receives the native object and an opaque handle to the managed wrapper.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIInAppPurchaseManagerProviderSwigBase_object_connect")]
  private static extern void SCIInAppPurchaseManagerProviderSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);
  
  /// <summary>
  /// Gives the native object a weak GC handle to this wrapper, so native code can map back to the
  /// managed instance. Because the handle is weak, it does not keep the wrapper alive; once the
  /// wrapper is collected, the handle's target reads as null.
  /// </summary>
  private void SwigObjectConnect()
  {
	  GCHandle objHandle = GCHandle.Alloc(this, GCHandleType.Weak);
	  IntPtr objPtr = GCHandle.ToIntPtr(objHandle);
    // getCPtr(this) relies on swigCPtr, which the chained constructor has already set.
    SCIInAppPurchaseManagerProviderSwigBase_object_connect(getCPtr(this), objPtr);
  }

  /// <summary>
  /// Wraps an existing native pointer. cMemoryOwn decides whether this wrapper is responsible for
  /// deleting it, using this class's delete function.
  /// </summary>
  internal SCIInAppPurchaseManagerProviderSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIInAppPurchaseManagerProviderSwigBase) {
  }

  /// <summary>
  /// The base class receives the pointer converted by the native upcast, while swigCPtr keeps the
  /// unconverted pointer for calls declared on this class.
  /// </summary>
  internal SCIInAppPurchaseManagerProviderSwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInAppPurchaseManagerProviderSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInAppPurchaseManagerProviderSwigBase obj) {
    // A null wrapper becomes a zero pointer, so native calls receive a null argument instead of
    // this method throwing on a null dereference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  
  /// <summary>
  /// The finalizer only marks the object; freeing is left to the base class's MarkObjectToBeFreed
  /// together with the destructor delegate passed at construction.
  /// </summary>
  ~SCIInAppPurchaseManagerProviderSwigBase() {
    MarkObjectToBeFreed();
  }
  
  /// <summary>
  /// Creates a new native object owned by this wrapper, then connects it in a fixed order. The
  /// chained constructor sets swigCPtr, SwigObjectConnect hands over the managed handle, and
  /// SwigDirectorConnect registers the callbacks. Both connect steps read swigCPtr, so neither can
  /// run before the chained constructor.
  /// </summary>
  public SCIInAppPurchaseManagerProviderSwigBase() : this(sclibPINVOKE.new_SCIInAppPurchaseManagerProviderSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Parameter type lists used to find each overridable method by exact signature; an empty array
  /// selects the parameterless overload.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(SCIStringArray), typeof(SCIInAppProductCallback) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(SCIPropertyBag), typeof(SCIInAppPurchaseCallback) };
  private static Type[] swigMethodTypes4 = new Type[] {  };
  /// <summary>
  /// Checks each overridable method in turn and creates a delegate only for those the runtime type
  /// overrides. It then passes all five delegates, nulls included, to native code in a single call.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("initialize", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_0(SwigDirectorinitialize);
    if (SwigDerivedClassHasMethod("shutdown", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_1(SwigDirectorshutdown);
    if (SwigDerivedClassHasMethod("fetchProducts", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_2(SwigDirectorfetchProducts);
    if (SwigDerivedClassHasMethod("purchaseProduct", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_3(SwigDirectorpurchaseProduct);
    if (SwigDerivedClassHasMethod("canMakePurchases", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_4(SwigDirectorcanMakePurchases);
    sclibPINVOKE.SCIInAppPurchaseManagerProviderSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4);
  }

  /// <summary>
  /// Looks up the method on the runtime type by exact parameter types, public or not, and reports
  /// whether its declaring type derives from this class. Example: a subclass that declares
  /// canMakePurchases() yields that subclass as DeclaringType, so the result is true. With no
  /// override below this class, the declaring type is this class or an ancestor, and IsSubclassOf
  /// returns false for both.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIInAppPurchaseManagerProviderSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Director entry points run when native code invokes a registered delegate. Each one forwards to
  /// the virtual method, which dispatches to the subclass override.
  /// </summary>
  private void SwigDirectorinitialize() {
    initialize();
  }

  private void SwigDirectorshutdown() {
    shutdown();
  }

  /// <summary>
  /// Native pointers from the caller are wrapped with cMemoryOwn set to true, so these wrappers
  /// take ownership; a zero pointer becomes null before the override sees it.
  /// </summary>
  private void SwigDirectorfetchProducts(IntPtr skus, IntPtr callback) {
    fetchProducts((skus == IntPtr.Zero) ? null : new SCIStringArray(skus, true), (callback == IntPtr.Zero) ? null : new SCIInAppProductCallback(callback, true));
  }

  /// <summary>
  /// sku arrives as a UTF-16 wide string and is marshalled into a managed string; props and
  /// callback are wrapped the same way as in fetchProducts.
  /// </summary>
  private void SwigDirectorpurchaseProduct([MarshalAs(UnmanagedType.LPWStr)] string sku, IntPtr props, IntPtr callback) {
    purchaseProduct(sku, (props == IntPtr.Zero) ? null : new SCIPropertyBag(props, true), (callback == IntPtr.Zero) ? null : new SCIInAppPurchaseCallback(callback, true));
  }

  private bool SwigDirectorcanMakePurchases() {
    return canMakePurchases();
  }

  /// <summary>
  /// Delegate signatures mirror the native callback slots. Pointers stay as IntPtr here and are
  /// wrapped inside the director methods above.
  /// </summary>
  public delegate void SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_0();
  public delegate void SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_1();
  public delegate void SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_2(IntPtr skus, IntPtr callback);
  /// <summary>
  /// The LPWStr attribute matches the one on SwigDirectorpurchaseProduct, so the string is
  /// marshalled the same way in both places.
  /// </summary>
  public delegate void SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_3([MarshalAs(UnmanagedType.LPWStr)] string sku, IntPtr props, IntPtr callback);
  public delegate bool SwigDelegateSCIInAppPurchaseManagerProviderSwigBase_4();
}

}
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

/// <summary>
/// Wrapper over a native index manager. It queries indexing state, creates operations that update
/// the music index or set a daily refresh time, and manages event-sink subscriptions.
/// </summary>
public class SCIIndexManager : SCIObj {
  private HandleRef swigCPtr;
  
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
  
  internal SCIIndexManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIIndexManager) {
  }

  internal SCIIndexManager(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIIndexManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIIndexManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  
  ~SCIIndexManager() {
    MarkObjectToBeFreed();
  }
  
  /// <summary>
  /// A null sink is passed to native code as a zero pointer.
  /// </summary>
  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIIndexManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIIndexManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual bool isIndexingInProgress() {
    bool ret = sclibPINVOKE.SCIIndexManager_isIndexingInProgress(swigCPtr);
    return ret;
  }

  public virtual bool isIndexingScheduled() {
    bool ret = sclibPINVOKE.SCIIndexManager_isIndexingScheduled(swigCPtr);
    return ret;
  }

  public virtual string getErrorMessage() {
    string ret = sclibPINVOKE.SCIIndexManager_getErrorMessage(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns an owning SCITime wrapper, or null when native code returns no time.
  /// </summary>
  public virtual SCITime getIndexingTime() {
    IntPtr cPtr = sclibPINVOKE.SCIIndexManager_getIndexingTime(swigCPtr);
    SCITime ret = (cPtr == IntPtr.Zero) ? null : new SCITime(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The native call can leave a pending exception. The check runs after the result is wrapped, so
  /// on failure any wrapper made from a returned pointer is dropped and left to its finalizer.
  /// </summary>
  public virtual SCIOp createUpdateMusicIndexOp(string sDisplayOption) {
    IntPtr cPtr = sclibPINVOKE.SCIIndexManager_createUpdateMusicIndexOp(swigCPtr, sDisplayOption);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null pIndexingTime is sent to native code as a zero pointer, and no pending-exception check
  /// follows this call.
  /// </summary>
  public virtual SCIOp createSetDailyIndexRefreshTimeOp(SCITime pIndexingTime) {
    IntPtr cPtr = sclibPINVOKE.SCIIndexManager_createSetDailyIndexRefreshTimeOp(swigCPtr, SCITime.getCPtr(pIndexingTime));
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual void setPreparingForIndexing() {
    sclibPINVOKE.SCIIndexManager_setPreparingForIndexing(swigCPtr);
  }

}

}
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

/// <summary>
/// Wrapper over a native data source of header items for an info view, together with album art for
/// it.
/// </summary>
public class SCIInfoViewHeaderDataSource : SCIObj {
  private HandleRef swigCPtr;
  
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
  
  internal SCIInfoViewHeaderDataSource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIInfoViewHeaderDataSource) {
  }

  internal SCIInfoViewHeaderDataSource(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInfoViewHeaderDataSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInfoViewHeaderDataSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  
  ~SCIInfoViewHeaderDataSource() {
    MarkObjectToBeFreed();
  }
  
  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIInfoViewHeaderDataSource_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIInfoViewHeaderDataSource_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual uint getNumItems() {
    uint ret = sclibPINVOKE.SCIInfoViewHeaderDataSource_getNumItems(swigCPtr);
    return ret;
  }

  public virtual bool isValid() {
    bool ret = sclibPINVOKE.SCIInfoViewHeaderDataSource_isValid(swigCPtr);
    return ret;
  }

  /// <summary>
  /// There is no managed bounds check: lIndex goes straight to native code, and a zero pointer
  /// result becomes null.
  /// </summary>
  public virtual SCIInfoViewHeaderItem getItemAtIndex(uint lIndex) {
    IntPtr cPtr = sclibPINVOKE.SCIInfoViewHeaderDataSource_getItemAtIndex(swigCPtr, lIndex);
    SCIInfoViewHeaderItem ret = (cPtr == IntPtr.Zero) ? null : new SCIInfoViewHeaderItem(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Unlike the pointer-returning getters, the native result is wrapped without a zero check, so a
  /// non-null SCImageResource is always returned.
  /// </summary>
  public virtual SCImageResource getAlbumArt(uint ulImageSize) {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCIInfoViewHeaderDataSource_getAlbumArt(swigCPtr, ulImageSize), true);
    return ret;
  }

  /// <summary>
  /// The two overloads call separate native entry points, suffixed __SWIG_0 and __SWIG_1; this one
  /// takes no image size.
  /// </summary>
  public virtual string getAlbumArtURL() {
    string ret = sclibPINVOKE.SCIInfoViewHeaderDataSource_getAlbumArtURL__SWIG_0(swigCPtr);
    return ret;
  }

  public virtual string getAlbumArtURL(uint ulImageSize) {
    string ret = sclibPINVOKE.SCIInfoViewHeaderDataSource_getAlbumArtURL__SWIG_1(swigCPtr, ulImageSize);
    return ret;
  }

  /// <summary>
  /// The native integer is cast directly to the enum, so a value with no named member passes
  /// through unchanged.
  /// </summary>
  public virtual SCIBrowseItem.SCAlbumArtType getAlbumArtType() {
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIInfoViewHeaderDataSource_getAlbumArtType(swigCPtr);
    return ret;
  }

}

}
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

/// <summary>
/// Label and value strings of one header item, both read from native code on every call.
/// </summary>
public class SCIInfoViewHeaderItem : SCIObj {
  private HandleRef swigCPtr;
  
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
  
  internal SCIInfoViewHeaderItem(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIInfoViewHeaderItem) {
  }

  internal SCIInfoViewHeaderItem(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInfoViewHeaderItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInfoViewHeaderItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  
  ~SCIInfoViewHeaderItem() {
    MarkObjectToBeFreed();
  }
  
  public virtual string getLabel() {
    string ret = sclibPINVOKE.SCIInfoViewHeaderItem_getLabel(swigCPtr);
    return ret;
  }

  public virtual string getValue() {
    string ret = sclibPINVOKE.SCIInfoViewHeaderItem_getValue(swigCPtr);
    return ret;
  }

}

}
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

/// <summary>
/// Read-only metadata for a text pane: title, artist, album art, content-type flags and playback
/// timing values.
/// </summary>
public class SCIInfoViewTextPaneMetadata : SCIObj {
  private HandleRef swigCPtr;
  
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
  
  internal SCIInfoViewTextPaneMetadata(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIInfoViewTextPaneMetadata) {
  }

  internal SCIInfoViewTextPaneMetadata(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInfoViewTextPaneMetadata_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInfoViewTextPaneMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  
  ~SCIInfoViewTextPaneMetadata() {
    MarkObjectToBeFreed();
  }
  
  public virtual string getTitle() {
    string ret = sclibPINVOKE.SCIInfoViewTextPaneMetadata_getTitle(swigCPtr);
    return ret;
  }

  public virtual string getArtist() {
    string ret = sclibPINVOKE.SCIInfoViewTextPaneMetadata_getArtist(swigCPtr);
    return ret;
  }

  /// <summary>
  /// As with the header data source, the result is wrapped without a zero check, so a wrapper is
  /// always returned.
  /// </summary>
  public virtual SCImageResource getAlbumArt(uint ulImageSize) {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCIInfoViewTextPaneMetadata_getAlbumArt(swigCPtr, ulImageSize), true);
    return ret;
  }

  public virtual string getAlbumArtURL(uint ulImageSize) {
    string ret = sclibPINVOKE.SCIInfoViewTextPaneMetadata_getAlbumArtURL(swigCPtr, ulImageSize);
    return ret;
  }

  public virtual bool isAlbum() {
    bool ret = sclibPINVOKE.SCIInfoViewTextPaneMetadata_isAlbum(swigCPtr);
    return ret;
  }

  public virtual bool isTrack() {
    bool ret = sclibPINVOKE.SCIInfoViewTextPaneMetadata_isTrack(swigCPtr);
    return ret;
  }

  public virtual bool isArtist() {
    bool ret = sclibPINVOKE.SCIInfoViewTextPaneMetadata_isArtist(swigCPtr);
    return ret;
  }

  public virtual bool isPodcast() {
    bool ret = sclibPINVOKE.SCIInfoViewTextPaneMetadata_isPodcast(swigCPtr);
    return ret;
  }

  public virtual bool isPodcastEpisode() {
    bool ret = sclibPINVOKE.SCIInfoViewTextPaneMetadata_isPodcastEpisode(swigCPtr);
    return ret;
  }

  public virtual bool isCompletelyPlayed() {
    bool ret = sclibPINVOKE.SCIInfoViewTextPaneMetadata_isCompletelyPlayed(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Duration and resume offset are signed millisecond ints, read from native code without
  /// conversion.
  /// </summary>
  public virtual int getDurationMillis() {
    int ret = sclibPINVOKE.SCIInfoViewTextPaneMetadata_getDurationMillis(swigCPtr);
    return ret;
  }

  public virtual int getResumeOffsetMillis() {
    int ret = sclibPINVOKE.SCIInfoViewTextPaneMetadata_getResumeOffsetMillis(swigCPtr);
    return ret;
  }

  public virtual bool isExplicitContent() {
    bool ret = sclibPINVOKE.SCIInfoViewTextPaneMetadata_isExplicitContent(swigCPtr);
    return ret;
  }

  public virtual bool showProgressInfo() {
    bool ret = sclibPINVOKE.SCIInfoViewTextPaneMetadata_showProgressInfo(swigCPtr);
    return ret;
  }

  public virtual string getProgressInfoString() {
    string ret = sclibPINVOKE.SCIInfoViewTextPaneMetadata_getProgressInfoString(swigCPtr);
    return ret;
  }

}

}
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

/// <summary>
/// Wrapper exposing an input's interface ID and its own ID, both fetched from the native object.
/// </summary>
public class SCIInput : SCIObj {
  private HandleRef swigCPtr;
  
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
  
  internal SCIInput(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIInput) {
  }

  internal SCIInput(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInput_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInput obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  
  ~SCIInput() {
    MarkObjectToBeFreed();
  }
  
  public virtual string getInterfaceID() {
    string ret = sclibPINVOKE.SCIInput_getInterfaceID(swigCPtr);
    return ret;
  }

  public virtual string getID() {
    string ret = sclibPINVOKE.SCIInput_getID(swigCPtr);
    return ret;
  }

}

}
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

/// <summary>
/// Integer list stored natively. Every operation is a direct native call, so indexes and sizes are
/// unsigned and no bounds are checked in managed code.
/// </summary>
public class SCIIntArray : SCIObj {
  private HandleRef swigCPtr;
  
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
  
  internal SCIIntArray(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIIntArray) {
  }

  internal SCIIntArray(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIIntArray_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIIntArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  
  ~SCIIntArray() {
    MarkObjectToBeFreed();
  }
  
  public virtual uint size() {
    uint ret = sclibPINVOKE.SCIIntArray_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// ix is passed unchanged; any out-of-range handling happens entirely in native code.
  /// </summary>
  public virtual int getAt(uint ix) {
    int ret = sclibPINVOKE.SCIIntArray_getAt(swigCPtr, ix);
    return ret;
  }

  public virtual void append(int value) {
    sclibPINVOKE.SCIIntArray_append(swigCPtr, value);
  }

  public virtual void clear() {
    sclibPINVOKE.SCIIntArray_clear(swigCPtr);
  }

  public virtual void remove(uint ix) {
    sclibPINVOKE.SCIIntArray_remove(swigCPtr, ix);
  }

  public virtual bool contains(int value) {
    bool ret = sclibPINVOKE.SCIIntArray_contains(swigCPtr, value);
    return ret;
  }

}

}
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

/// <summary>
/// Integer settings property that adds the current value and its range bounds to the base settings
/// property.
/// </summary>
public class SCIIntegerSettingsProperty : SCISettingsProperty {
  private HandleRef swigCPtr;
  
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
  
  internal SCIIntegerSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIIntegerSettingsProperty) {
  }

  internal SCIIntegerSettingsProperty(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIIntegerSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIIntegerSettingsProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  
  ~SCIIntegerSettingsProperty() {
    MarkObjectToBeFreed();
  }
  
  public virtual int getValue() {
    int ret = sclibPINVOKE.SCIIntegerSettingsProperty_getValue(swigCPtr);
    return ret;
  }

  public virtual int getMinValue() {
    int ret = sclibPINVOKE.SCIIntegerSettingsProperty_getMinValue(swigCPtr);
    return ret;
  }

  public virtual int getMaxValue() {
    int ret = sclibPINVOKE.SCIIntegerSettingsProperty_getMaxValue(swigCPtr);
    return ret;
  }

}

}
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

/// <summary>
/// Wrapper over a native landing page, covering sections, attributes, reporting properties, buttons
/// and event subscriptions.
/// </summary>
public class SCILandingPage : SCIObj {
  private HandleRef swigCPtr;
  
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
  
  internal SCILandingPage(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCILandingPage) {
  }

  internal SCILandingPage(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILandingPage_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILandingPage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  
  ~SCILandingPage() {
    MarkObjectToBeFreed();
  }
  
  /// <summary>
  /// Static lookup by id, where a null property bag becomes a zero pointer. A zero result yields
  /// null, and a pending native exception is thrown after the result is wrapped.
  /// </summary>
  public static SCILandingPage getLandingPageWithID(string id, SCIPropertyBag arg1) {
    IntPtr cPtr = sclibPINVOKE.SCILandingPage_getLandingPageWithID(id, SCIPropertyBag.getCPtr(arg1));
    SCILandingPage ret = (cPtr == IntPtr.Zero) ? null : new SCILandingPage(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getID() {
    string ret = sclibPINVOKE.SCILandingPage_getID(swigCPtr);
    return ret;
  }

  public virtual string getVariationID() {
    string ret = sclibPINVOKE.SCILandingPage_getVariationID(swigCPtr);
    return ret;
  }

  public virtual string getTitle() {
    string ret = sclibPINVOKE.SCILandingPage_getTitle(swigCPtr);
    return ret;
  }

  public virtual uint size() {
    uint ret = sclibPINVOKE.SCILandingPage_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The index goes straight to native code without a managed check, and a zero pointer becomes
  /// null.
  /// </summary>
  public virtual SCILandingPageSection getSectionAt(uint index) {
    IntPtr cPtr = sclibPINVOKE.SCILandingPage_getSectionAt(swigCPtr, index);
    SCILandingPageSection ret = (cPtr == IntPtr.Zero) ? null : new SCILandingPageSection(cPtr, true);
    return ret;
  }

  public virtual SCIPropertyBag getAttributes() {
    IntPtr cPtr = sclibPINVOKE.SCILandingPage_getAttributes(swigCPtr);
    SCIPropertyBag ret = (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    return ret;
  }

  public virtual SCIPropertyBag getExtraReportingProps() {
    IntPtr cPtr = sclibPINVOKE.SCILandingPage_getExtraReportingProps(swigCPtr);
    SCIPropertyBag ret = (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The button methods pass the enum as its underlying int, so native code sees the same numeric
  /// value.
  /// </summary>
  public virtual bool isButtonAvailable(SCLandingPageButtonType type) {
    bool ret = sclibPINVOKE.SCILandingPage_isButtonAvailable(swigCPtr, (int)type);
    return ret;
  }

  public virtual string getButtonLabel(SCLandingPageButtonType type) {
    string ret = sclibPINVOKE.SCILandingPage_getButtonLabel(swigCPtr, (int)type);
    return ret;
  }

  /// <summary>
  /// Wrapped without a zero check, so a non-null SCImageResource is always returned.
  /// </summary>
  public virtual SCImageResource getButtonIcon(SCLandingPageButtonType type) {
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCILandingPage_getButtonIcon(swigCPtr, (int)type), true);
    return ret;
  }

  public virtual string getButtonLink(SCLandingPageButtonType type) {
    string ret = sclibPINVOKE.SCILandingPage_getButtonLink(swigCPtr, (int)type);
    return ret;
  }

  public virtual void onButtonClicked(SCLandingPageButtonType type) {
    sclibPINVOKE.SCILandingPage_onButtonClicked(swigCPtr, (int)type);
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCILandingPage_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCILandingPage_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
