/*
 * Lets managed subclasses act as a media collection that native code calls into. The public
 * constructor creates the native object and links it to this instance by a weak handle. It then
 * registers a delegate for each of the seven collection methods that a derived class overrides.
 * Native calls arrive at the private SwigDirector methods, which call the virtual methods and
 * convert results to integers, raw pointers or wide strings.
 */
namespace Welratra.SCLib.Interop
{

using System;
using System.Runtime.InteropServices;

public class SCILocalMediaCollectionSwigBase : SCILocalMediaCollection {
  private HandleRef swigCPtr;
  /// <summary>
  /// Each field keeps a marshalled callback reachable while this object lives; a field stays null
  /// when the matching method is not overridden.
  /// </summary>
  private SwigDelegateSCILocalMediaCollectionSwigBase_0 swigDelegate0;
  private SwigDelegateSCILocalMediaCollectionSwigBase_1 swigDelegate1;
  private SwigDelegateSCILocalMediaCollectionSwigBase_2 swigDelegate2;
  private SwigDelegateSCILocalMediaCollectionSwigBase_3 swigDelegate3;
  private SwigDelegateSCILocalMediaCollectionSwigBase_4 swigDelegate4;
  private SwigDelegateSCILocalMediaCollectionSwigBase_5 swigDelegate5;
  private SwigDelegateSCILocalMediaCollectionSwigBase_6 swigDelegate6;

  internal SCILocalMediaCollectionSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCILocalMediaCollectionSwigBase)) {
  }

  internal SCILocalMediaCollectionSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILocalMediaCollectionSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILocalMediaCollectionSwigBase obj) {
    if (obj != null) {
        return obj.swigCPtr;
    }
    else {
        return new HandleRef(null, IntPtr.Zero);
    }
  }

  public override IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  ~SCILocalMediaCollectionSwigBase() 
  {
        MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed(){
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The handle is weak, so native code can find this instance without keeping it from being
  /// collected.
  /// </summary>
  private void SwigObjectConnect(){
  GCHandle thisHandle = GCHandle.Alloc(this, GCHandleType.Weak);
  SCILocalMediaCollectionSwigBase_object_connect(SCILocalMediaCollectionSwigBase.getCPtr(this), GCHandle.ToIntPtr(thisHandle));
  }

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCILocalMediaCollectionSwigBase_object_connect")]
  private static extern void SCILocalMediaCollectionSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  /// <summary>
  /// The chained constructor sets swigCPtr first, so both connect steps below see a valid native
  /// pointer; object connect runs before director connect.
  /// </summary>
  public SCILocalMediaCollectionSwigBase() : this(sclibPINVOKE.new_SCILocalMediaCollectionSwigBase(), true) {
  SwigObjectConnect();
  SwigDirectorConnect();
  }

  /// <summary>
  /// Example: a subclass that overrides only getCount gets swigDelegate0 set while the other six
  /// stay null, and all seven go to native code in one call.
  /// </summary>
  private void SwigDirectorConnect() {
  if (SwigDerivedClassHasMethod("getCount", swigMethodTypes0))
    swigDelegate0 = new SwigDelegateSCILocalMediaCollectionSwigBase_0(SwigDirectorgetCount);
  if (SwigDerivedClassHasMethod("getItemAt", swigMethodTypes1))
    swigDelegate1 = new SwigDelegateSCILocalMediaCollectionSwigBase_1(SwigDirectorgetItemAt);
  if (SwigDerivedClassHasMethod("getAllNodeType", swigMethodTypes2))
    swigDelegate2 = new SwigDelegateSCILocalMediaCollectionSwigBase_2(SwigDirectorgetAllNodeType);
  if (SwigDerivedClassHasMethod("registerMediaCollectionListener", swigMethodTypes3))
    swigDelegate3 = new SwigDelegateSCILocalMediaCollectionSwigBase_3(SwigDirectorregisterMediaCollectionListener);
  if (SwigDerivedClassHasMethod("getPresentationType", swigMethodTypes4))
    swigDelegate4 = new SwigDelegateSCILocalMediaCollectionSwigBase_4(SwigDirectorgetPresentationType);
  if (SwigDerivedClassHasMethod("getItemThumbnailsPresentationType", swigMethodTypes5))
    swigDelegate5 = new SwigDelegateSCILocalMediaCollectionSwigBase_5(SwigDirectorgetItemThumbnailsPresentationType);
  if (SwigDerivedClassHasMethod("getPowerscrollCSV", swigMethodTypes6))
    swigDelegate6 = new SwigDelegateSCILocalMediaCollectionSwigBase_6(SwigDirectorgetPowerscrollCSV);
    sclibPINVOKE.SCILocalMediaCollectionSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6);
  }

  /// <summary>
  /// Looks up the method on the runtime type by name and exact parameter types, then counts it as
  /// overridden only if its declaring type derives from this class; an inherited getCount is
  /// declared on SCILocalMediaCollection, so IsSubclassOf returns false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCILocalMediaCollectionSwigBase));
    return hasDerivedMethod;
  }

  private uint SwigDirectorgetCount() {
    return getCount();
  }

  /// <summary>
  /// A null item from the override becomes a zero handle through getCPtr, so native code receives a
  /// null pointer.
  /// </summary>
  private IntPtr SwigDirectorgetItemAt(uint ix) {
    return SCILocalMusicBrowseItemInfo.getCPtr(getItemAt(ix)).Handle;
  }

  /// <summary>
  /// Enum results cross to native code as their integer values, and both presentation-type
  /// callbacks below do the same.
  /// </summary>
  private int SwigDirectorgetAllNodeType() {
    return (int)getAllNodeType();
  }

  /// <summary>
  /// The native pointer is wrapped with ownership set before the override sees it; a zero pointer
  /// arrives as null.
  /// </summary>
  private void SwigDirectorregisterMediaCollectionListener(IntPtr listener) {
    registerMediaCollectionListener((listener == IntPtr.Zero) ? null : new SCILocalMediaCollectionListener(listener, true));
  }

  private int SwigDirectorgetPresentationType() {
    return (int)getPresentationType();
  }

  private int SwigDirectorgetItemThumbnailsPresentationType() {
    return (int)getItemThumbnailsPresentationType();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetPowerscrollCSV() {
    return getPowerscrollCSV();
  }

  /// <summary>
  /// Each delegate matches the SwigDirector method bound to it in SwigDirectorConnect, numbered in
  /// the same order from 0 to 6.
  /// </summary>
  public delegate uint SwigDelegateSCILocalMediaCollectionSwigBase_0();
  public delegate IntPtr SwigDelegateSCILocalMediaCollectionSwigBase_1(uint ix);
  public delegate int SwigDelegateSCILocalMediaCollectionSwigBase_2();
  public delegate void SwigDelegateSCILocalMediaCollectionSwigBase_3(IntPtr listener);
  public delegate int SwigDelegateSCILocalMediaCollectionSwigBase_4();
  public delegate int SwigDelegateSCILocalMediaCollectionSwigBase_5();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCILocalMediaCollectionSwigBase_6();

  /// <summary>
  /// Parameter type lists for the override lookup, one per delegate index; an empty array matches a
  /// method with no parameters, and swigMethodTypes1 requires exactly one uint.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{  };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(uint) };
  private static Type[] swigMethodTypes2 = new Type[]{  };
  private static Type[] swigMethodTypes3 = new Type[]{ typeof(SCILocalMediaCollectionListener) };
  private static Type[] swigMethodTypes4 = new Type[]{  };
  private static Type[] swigMethodTypes5 = new Type[]{  };
  private static Type[] swigMethodTypes6 = new Type[]{  };
}

}
