/*
 * Lets native code ask for and clear a record of truncated strings, with the answers coming from
 * C# when a subclass overrides the two virtual methods. The public constructor creates an owned
 * native object and connects a delegate for each overridden method. Calls from native code then
 * run through the private SwigDirector methods into the override, while a direct C# call to an
 * unoverridden method goes to the native implementation through sclibPINVOKE. Ownership follows
 * the same pattern as the other standalone wrappers: register on construction, free at once on
 * Dispose, or mark for freeing from the finalizer.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Wraps a native source of truncated-string diagnostics; a derived class overrides
  /// getTruncatedStrings and clearTruncatedStrings to report and empty the program's record of
  /// text that did not fit on screen.
  /// </summary>
  public class SCLibTruncatedStringsCallback : global::Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SCLibTruncatedStringsCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibTruncatedStringsCallback)) {
  }

  internal SCLibTruncatedStringsCallback(IntPtr cPtr, bool cMemoryOwn, global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cMemoryOwn) {
      global::Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(SCLibTruncatedStringsCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr()
  {
      return swigCPtr.Handle;
  }
  public void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // Clearing swigCMemOwn before handing over the pointer keeps it from reaching
        // NativeObjectManager a second time if the finalizer later runs.
        swigCMemOwn = false;
        global::Welratra.SCLib.Interop.Utils.NativeObjectManager.CleanupObjectNow( swigCPtr.Handle );
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }
  ~SCLibTruncatedStringsCallback() {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed() {
    lock(this) 
    {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::Welratra.SCLib.Interop.Utils.NativeObjectManager.MarkObjectToBeFreed( swigCPtr.Handle );
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual string getTruncatedStrings() {
    return sclibPINVOKE.SCLibTruncatedStringsCallback_getTruncatedStrings(swigCPtr);
  }

  public virtual void clearTruncatedStrings() {
    sclibPINVOKE.SCLibTruncatedStringsCallback_clearTruncatedStrings(swigCPtr);
  }

  /// <summary>
  /// Unlike the internal constructors, this one connects the director delegates, so only objects
  /// built through it can route native calls to C#.
  /// </summary>
  public SCLibTruncatedStringsCallback() : this(sclibPINVOKE.new_SCLibTruncatedStringsCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Without an override no delegate is made and native calls keep the native default.
    if(SwigDerivedClassHasMethod("getTruncatedStrings", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCLibTruncatedStringsCallback_0(SwigDirectorgetTruncatedStrings);
    if(SwigDerivedClassHasMethod("clearTruncatedStrings", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCLibTruncatedStringsCallback_1(SwigDirectorclearTruncatedStrings);
    sclibPINVOKE.SCLibTruncatedStringsCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    // True only when the method found is declared below this class; an override of
    // getTruncatedStrings alone sets swigDelegate0 and leaves swigDelegate1 null.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCLibTruncatedStringsCallback));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The returned string is marshalled to native code as a null-terminated wide string.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetTruncatedStrings() {
    return getTruncatedStrings();
  }

  private void SwigDirectorclearTruncatedStrings() {
    clearTruncatedStrings();
  }

  /// <summary>
  /// Kept in fields so the delegates handed to native code stay reachable for this object's
  /// lifetime.
  /// </summary>
  private SwigDelegateSCLibTruncatedStringsCallback_0 swigDelegate0;
  private SwigDelegateSCLibTruncatedStringsCallback_1 swigDelegate1;

  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCLibTruncatedStringsCallback_0();
  public delegate void SwigDelegateSCLibTruncatedStringsCallback_1();

  private static Type[] swigMethodTypes0 = new Type[] { };
  private static Type[] swigMethodTypes1 = new Type[] { };
}
}
