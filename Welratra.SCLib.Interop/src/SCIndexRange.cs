namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

/// <summary>
/// This class encapsulates indexes for items, such as tracks in a queue
/// or items on a ListView.
/// </summary>
public class SCIndexRange : NativeObjectWrapper {
  /// <summary>
  /// Handle to the native object; the HandleRef keeps this wrapper alive until a P/Invoke call that
  /// receives it returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must free the native object; cleared before cleanup so it is
  /// never freed twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal SCIndexRange(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIndexRange)) {
  }

  internal SCIndexRange(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // Borrowed pointers are not registered, so disposing or finalizing a non-owning wrapper leaves
    // the native object alone.
    if ( cMemoryOwn ) {
      NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so the native side receives a null pointer rather than a
  /// managed exception being raised here.
  /// </summary>
  internal static HandleRef getCPtr(SCIndexRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// Use Dispose for determinstic cleanup if memory is relatively cheap, or, if memory
  /// is expensive, memory management is not perfect, or when you need the memory cleaned
  /// up NOW. Use the Dispose pattern in cases where you need the object destroyed and the
  /// memory freed immediately, rather than waiting for C# to get around to doing it.
  /// </summary>
  /// <remarks>
  /// Note that this
  /// method calls the <see cref="NativeObjectManager" /> in order to deterministically
  /// clean up the native object.
  /// </remarks>
  public void  Dispose() {
    // Dispose frees the native object at once, unlike the finalizer, which only marks it to be
    // freed later.
    if ( swigCPtr.Handle != IntPtr.Zero ) {
      if ( swigCMemOwn ) {
        swigCMemOwn = false;
        NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }

      // The handle is zeroed even for non-owning wrappers, so later calls pass a null pointer to
      // the native side.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }
  ~SCIndexRange() {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed() {
    // Locked because the finalizer thread can run this while other code touches the same wrapper.
    lock ( this ) {
      if ( swigCPtr.Handle != IntPtr.Zero ) {
        if ( swigCMemOwn ) {
          swigCMemOwn = false;
          NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SCIndexRange(uint nStartIdx, uint nCnt) : this(sclibPINVOKE.new_SCIndexRange__SWIG_0(nStartIdx, nCnt), true) {
  }

  /// <summary>
  /// Copy constructor: the new wrapper owns a separate native copy of the given range.
  /// </summary>
  public SCIndexRange(SCIndexRange range) : this(sclibPINVOKE.new_SCIndexRange__SWIG_1(SCIndexRange.getCPtr(range)), true) {
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public SCIndexRange setEqualToRange(SCIndexRange range) {
    // The result does not own its memory, so it must not outlive the native range it refers to.
    SCIndexRange ret = new SCIndexRange(sclibPINVOKE.SCIndexRange_setEqualToRange(swigCPtr, SCIndexRange.getCPtr(range)), false);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool lessThan(SCIndexRange range) {
    bool ret = sclibPINVOKE.SCIndexRange_lessThan(swigCPtr, SCIndexRange.getCPtr(range));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool overlapsWith(SCIndexRange range) {
    bool ret = sclibPINVOKE.SCIndexRange_overlapsWith(swigCPtr, SCIndexRange.getCPtr(range));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool overlapsWithOrTouches(SCIndexRange range) {
    bool ret = sclibPINVOKE.SCIndexRange_overlapsWithOrTouches(swigCPtr, SCIndexRange.getCPtr(range));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint getStartIndex() {
    uint ret = sclibPINVOKE.SCIndexRange_getStartIndex(swigCPtr);
    return ret;
  }

  public uint getEndIndex() {
    uint ret = sclibPINVOKE.SCIndexRange_getEndIndex(swigCPtr);
    return ret;
  }

  public uint getCount() {
    uint ret = sclibPINVOKE.SCIndexRange_getCount(swigCPtr);
    return ret;
  }

  public SCIndexRange mergeWithRange(SCIndexRange range) {
    // Non-owning like setEqualToRange; unlike subtractRange, whose result is owned and freed with
    // its wrapper.
    SCIndexRange ret = new SCIndexRange(sclibPINVOKE.SCIndexRange_mergeWithRange(swigCPtr, SCIndexRange.getCPtr(range)), false);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SCIndexRange subtractRange(SCIndexRange range) {
    SCIndexRange ret = new SCIndexRange(sclibPINVOKE.SCIndexRange_subtractRange(swigCPtr, SCIndexRange.getCPtr(range)), true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The offset is signed, so ranges can be shifted toward lower indexes.
  /// </summary>
  public void offsetBy(int lOffset) {
    sclibPINVOKE.SCIndexRange_offsetBy(swigCPtr, lOffset);
  }

  public bool containsIndex(uint lIdx) {
    bool ret = sclibPINVOKE.SCIndexRange_containsIndex(swigCPtr, lIdx);
    return ret;
  }

  public bool isNotEmpty() {
    bool ret = sclibPINVOKE.SCIndexRange_isNotEmpty(swigCPtr);
    return ret;
  }

}

}
