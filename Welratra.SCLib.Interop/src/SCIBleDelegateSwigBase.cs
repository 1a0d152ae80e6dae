/*
 * Lets a C# subclass act as a native BLE delegate, so that native code calls back into methods the
 * subclass declares. Construction creates a native object owned by this wrapper and registers a
 * weak GC handle to the wrapper with it. It then uses reflection to build a callback delegate only
 * for each method a derived class declares, and hands all thirteen slots to the native side in one
 * call. Each SwigDirector method receives a native call, converts raw pointers into managed
 * wrappers and calls the instance method of the same name.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIBleDelegateSwigBase : SCIBleDelegate {
  /// <summary>
  /// Pointer to the native object as this exact type, kept apart from the upcast pointer given to
  /// the base constructor. getCPtr and director_connect use this one.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Callback signatures handed to native code, numbered to match swigDelegateN and
  /// swigMethodTypesN. Strings are marshaled as UTF-16 (LPWStr), and buffers and listeners arrive
  /// as raw pointers.
  /// </summary>
  public delegate void SwigDelegateSCIBleDelegateSwigBase_0(bool bShouldActiveScan);
  public delegate void SwigDelegateSCIBleDelegateSwigBase_1();
  public delegate void SwigDelegateSCIBleDelegateSwigBase_2([MarshalAs(UnmanagedType.LPWStr)] string sDeviceUUID);
  public delegate void SwigDelegateSCIBleDelegateSwigBase_3();
  public delegate void SwigDelegateSCIBleDelegateSwigBase_4(IntPtr packet);
  public delegate int SwigDelegateSCIBleDelegateSwigBase_5();
  public delegate void SwigDelegateSCIBleDelegateSwigBase_6();
  public delegate void SwigDelegateSCIBleDelegateSwigBase_7(IntPtr testPacket);
  public delegate void SwigDelegateSCIBleDelegateSwigBase_8(int iNumPackets);
  public delegate void SwigDelegateSCIBleDelegateSwigBase_9();
  public delegate bool SwigDelegateSCIBleDelegateSwigBase_10(IntPtr pListener);
  public delegate bool SwigDelegateSCIBleDelegateSwigBase_11(IntPtr pListener);
  public delegate void SwigDelegateSCIBleDelegateSwigBase_12();
  /// <summary>
  /// These fields keep each created delegate reachable for as long as this wrapper lives, so a
  /// callback native code holds is not collected. A slot stays null when no derived class declares
  /// that method.
  /// </summary>
  private SwigDelegateSCIBleDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIBleDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIBleDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCIBleDelegateSwigBase_3 swigDelegate3;
  private SwigDelegateSCIBleDelegateSwigBase_4 swigDelegate4;
  private SwigDelegateSCIBleDelegateSwigBase_5 swigDelegate5;
  private SwigDelegateSCIBleDelegateSwigBase_6 swigDelegate6;
  private SwigDelegateSCIBleDelegateSwigBase_7 swigDelegate7;
  private SwigDelegateSCIBleDelegateSwigBase_8 swigDelegate8;
  private SwigDelegateSCIBleDelegateSwigBase_9 swigDelegate9;
  private SwigDelegateSCIBleDelegateSwigBase_10 swigDelegate10;
  private SwigDelegateSCIBleDelegateSwigBase_11 swigDelegate11;
  private SwigDelegateSCIBleDelegateSwigBase_12 swigDelegate12;

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIBleDelegateSwigBase_object_connect")]
  private static extern void SCIBleDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  /// <summary>
  /// Adopts an existing native pointer, with delete_SCIBleDelegateSwigBase as the destructor handed
  /// to the base.
  /// </summary>
  internal SCIBleDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBleDelegateSwigBase)) {
  }

  /// <summary>
  /// The base gets the pointer converted by SWIGUpcast, while swigCPtr keeps the unconverted one.
  /// HandleRef also keeps this wrapper reachable during any P/Invoke call that uses it.
  /// </summary>
  internal SCIBleDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBleDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBleDelegateSwigBase obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
    // call throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// Finalization only marks the native object for release, and the override below just forwards to
  /// the base implementation.
  /// </summary>
  ~SCIBleDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The handle is weak, so native code can find this wrapper without keeping it alive. It needs
  /// swigCPtr, which the chained constructor has already set.
  /// </summary>
  private void SwigObjectConnect() {
    GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(this, GCHandleType.Weak);
    SCIBleDelegateSwigBase_object_connect(getCPtr(this), System.Runtime.InteropServices.GCHandle.ToIntPtr(handle));
  }

  /// <summary>
  /// Public construction creates a new native object adopted with cMemoryOwn true. It then connects
  /// the object first and the director callbacks second.
  /// </summary>
  public SCIBleDelegateSwigBase() : this(sclibPINVOKE.new_SCIBleDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Each check looks for a declaration of the named method, with the matching swigMethodTypes
  /// signature, in a class derived from this one. For example, a subclass declaring
  /// tryConnect(string) fills swigDelegate2, while one that leaves tryStopScan alone passes null in
  /// slot 1. All thirteen values go to director_connect positionally, in index order.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("tryStartScan", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIBleDelegateSwigBase_0(SwigDirectortryStartScan);
    if (SwigDerivedClassHasMethod("tryStopScan", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIBleDelegateSwigBase_1(SwigDirectortryStopScan);
    if (SwigDerivedClassHasMethod("tryConnect", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIBleDelegateSwigBase_2(SwigDirectortryConnect);
    if (SwigDerivedClassHasMethod("tryDisconnect", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIBleDelegateSwigBase_3(SwigDirectortryDisconnect);
    if (SwigDerivedClassHasMethod("queuePacketForSend", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIBleDelegateSwigBase_4(SwigDirectorqueuePacketForSend);
    if (SwigDerivedClassHasMethod("getPacketQueueLength", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIBleDelegateSwigBase_5(SwigDirectorgetPacketQueueLength);
    if (SwigDerivedClassHasMethod("sendQueuedPackets", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIBleDelegateSwigBase_6(SwigDirectorsendQueuedPackets);
    if (SwigDerivedClassHasMethod("setTransferTestPacket", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIBleDelegateSwigBase_7(SwigDirectorsetTransferTestPacket);
    if (SwigDerivedClassHasMethod("tryFlushTransferTestBurst", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCIBleDelegateSwigBase_8(SwigDirectortryFlushTransferTestBurst);
    if (SwigDerivedClassHasMethod("clearPacketQueue", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCIBleDelegateSwigBase_9(SwigDirectorclearPacketQueue);
    if (SwigDerivedClassHasMethod("registerListener", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateSCIBleDelegateSwigBase_10(SwigDirectorregisterListener);
    if (SwigDerivedClassHasMethod("unregisterListener", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateSCIBleDelegateSwigBase_11(SwigDirectorunregisterListener);
    if (SwigDerivedClassHasMethod("shutdown", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateSCIBleDelegateSwigBase_12(SwigDirectorshutdown);
    sclibPINVOKE.SCIBleDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12);
  }

  /// <summary>
  /// Looks up the method on the runtime type, including non-public instance members, with exactly
  /// the given parameter types. IsSubclassOf is false for this class itself, so only a declaration
  /// in a derived type counts.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIBleDelegateSwigBase));
    return hasDerivedMethod;
  }

  private void SwigDirectortryStartScan(bool bShouldActiveScan) {
    tryStartScan(bShouldActiveScan);
  }

  private void SwigDirectortryStopScan() {
    tryStopScan();
  }

  private void SwigDirectortryConnect([MarshalAs(UnmanagedType.LPWStr)] string sDeviceUUID) {
    tryConnect(sDeviceUUID);
  }

  private void SwigDirectortryDisconnect() {
    tryDisconnect();
  }

  /// <summary>
  /// The raw packet pointer is wrapped in a new DirectByteBuffer, built with false as its second
  /// argument, before the managed method sees it.
  /// </summary>
  private void SwigDirectorqueuePacketForSend(IntPtr packet) {
    queuePacketForSend(new DirectByteBuffer(packet, false));
  }

  private int SwigDirectorgetPacketQueueLength() {
    return getPacketQueueLength();
  }

  private void SwigDirectorsendQueuedPackets() {
    sendQueuedPackets();
  }

  private void SwigDirectorsetTransferTestPacket(IntPtr testPacket) {
    setTransferTestPacket(new DirectByteBuffer(testPacket, false));
  }

  private void SwigDirectortryFlushTransferTestBurst(int iNumPackets) {
    tryFlushTransferTestBurst(iNumPackets);
  }

  private void SwigDirectorclearPacketQueue() {
    clearPacketQueue();
  }

  /// <summary>
  /// A zero pointer becomes null. Otherwise each call builds a fresh SCIBleListener with cMemoryOwn
  /// true, so registering and later unregistering the same native listener hand over two distinct
  /// managed objects, and reference comparison between them fails.
  /// </summary>
  private bool SwigDirectorregisterListener(IntPtr pListener) {
    return registerListener((pListener == IntPtr.Zero) ? null : new SCIBleListener(pListener, true));
  }

  private bool SwigDirectorunregisterListener(IntPtr pListener) {
    return unregisterListener((pListener == IntPtr.Zero) ? null : new SCIBleListener(pListener, true));
  }

  private void SwigDirectorshutdown() {
    shutdown();
  }

  /// <summary>
  /// Parameter lists for the reflection lookup, in delegate-slot order. They name the managed types
  /// the subclass method must take, such as DirectByteBuffer rather than IntPtr.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(bool) };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes3 = new Type[] {  };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(DirectByteBuffer) };
  private static Type[] swigMethodTypes5 = new Type[] {  };
  private static Type[] swigMethodTypes6 = new Type[] {  };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(DirectByteBuffer) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(int) };
  private static Type[] swigMethodTypes9 = new Type[] {  };
  private static Type[] swigMethodTypes10 = new Type[] { typeof(SCIBleListener) };
  private static Type[] swigMethodTypes11 = new Type[] { typeof(SCIBleListener) };
  private static Type[] swigMethodTypes12 = new Type[] {  };
}

}
