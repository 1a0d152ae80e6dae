/*
 * Lets a C# subclass supply the reading behaviour of a native data object. The public constructor
 * creates the native object, hands it a weak handle back to this instance, and then registers
 * delegates for those of the five reading methods that the subclass overrides. Native code calls
 * these delegates, and each one forwards to the matching virtual method. Methods the subclass does
 * not override are passed to native code as null delegates.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIDataSwigBase : SCIData {
  /// <summary>
  /// Holds the pointer to this class's own native type, while the base class receives the upcast
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The delegates are kept in fields so they live as long as this object, because native code
  /// holds only function pointers into them.
  /// </summary>
  private SwigDelegateSCIDataSwigBase_0 swigDelegate0;
  private SwigDelegateSCIDataSwigBase_1 swigDelegate1;
  private SwigDelegateSCIDataSwigBase_2 swigDelegate2;
  private SwigDelegateSCIDataSwigBase_3 swigDelegate3;
  private SwigDelegateSCIDataSwigBase_4 swigDelegate4;

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIDataSwigBase_object_connect")]
  private static extern void SCIDataSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  internal SCIDataSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIDataSwigBase)) {
  }

  /// <summary>
  /// The base class gets the upcast pointer, and swigCPtr keeps the uncast one for calls that are
  /// specific to this type.
  /// </summary>
  internal SCIDataSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDataSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDataSwigBase obj) {
    // A null object maps to a zero handle, so callers can pass null straight to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }
  /// <summary>
  /// The finalizer only marks the object, leaving the base class's MarkObjectToBeFreed to handle
  /// the native memory.
  /// </summary>
  ~SCIDataSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle does not keep this instance alive, so the native object's reference does not
    // block collection.
    GCHandle weakThisHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIDataSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(weakThisHandle));
  }

  public SCIDataSwigBase() : this(sclibPINVOKE.new_SCIDataSwigBase(), true) {
// Both connect steps need swigCPtr, so they run only after the native object exists.
SwigObjectConnect();
    SwigDirectorConnect();
  }
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("prepareForReading", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIDataSwigBase_0(SwigDirectorprepareForReading);
    if (SwigDerivedClassHasMethod("endReading", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIDataSwigBase_1(SwigDirectorendReading);
    if (SwigDerivedClassHasMethod("totalBytes", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIDataSwigBase_2(SwigDirectortotalBytes);
    if (SwigDerivedClassHasMethod("getBytes", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIDataSwigBase_3(SwigDirectorgetBytes);
    if (SwigDerivedClassHasMethod("getMimeType", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIDataSwigBase_4(SwigDirectorgetMimeType);
    sclibPINVOKE.SCIDataSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // The result is true only when the declaring type derives from SCIDataSwigBase. For example, a
    // subclass that overrides getBytes(uint, byte[], uint) yields true, while an inherited-only
    // method is declared higher up and yields false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIDataSwigBase));
    return hasDerivedMethod;
  }

  private bool SwigDirectorprepareForReading() {
    return prepareForReading();
  }

  private void SwigDirectorendReading() {
    endReading();
  }

  private uint SwigDirectortotalBytes() {
    return totalBytes();
  }

  private int SwigDirectorgetBytes(uint cbOffset, byte[] pszBuffer, uint cbBuffer) {
    return getBytes(cbOffset, pszBuffer, cbBuffer);
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetMimeType() {
    return getMimeType();
  }

  public delegate bool SwigDelegateSCIDataSwigBase_0();
  public delegate void SwigDelegateSCIDataSwigBase_1();
  public delegate uint SwigDelegateSCIDataSwigBase_2();
  /// <summary>
  /// SizeParamIndex = 2 takes the array length from cbBuffer, and In/Out copies the bytes written
  /// by managed code back to the native buffer.
  /// </summary>
  public delegate int SwigDelegateSCIDataSwigBase_3(uint cbOffset, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pszBuffer, uint cbBuffer);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIDataSwigBase_4();

  private static Type[] swigMethodTypes0 = new Type[] { };
  private static Type[] swigMethodTypes1 = new Type[] { };
  private static Type[] swigMethodTypes2 = new Type[] { };
  /// <summary>
  /// The types follow the parameter order of getBytes, and the other arrays are empty because those
  /// methods take no parameters.
  /// </summary>
  private static Type[] swigMethodTypes3 = new Type[] { typeof(uint), typeof(byte[]), typeof(uint) };
  private static Type[] swigMethodTypes4 = new Type[] { };
}

}
