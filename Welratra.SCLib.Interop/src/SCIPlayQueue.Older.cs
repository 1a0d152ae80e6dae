/*
 * Wraps a native play queue so callers can check whether it is valid, create a browse data source
 * over it, and add or remove event sinks. Every call passes swigCPtr to sclibPINVOKE.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>[SCIPlayQueue.h]</para>
/// </summary>

public class SCIPlayQueue : SCIObj {
  private HandleRef swigCPtr;
/*Custom Swig Code*/

internal SCIPlayQueue(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIPlayQueue ))
{
}

/// <summary>
/// The base gets the upcast pointer, and swigCPtr keeps the pointer as given for this class's own
/// calls.
/// </summary>
internal SCIPlayQueue(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPlayQueue_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
}

internal static HandleRef getCPtr(SCIPlayQueue obj) {
return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
}
/*Custom Swig Code*/

public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  ~SCIPlayQueue() {
MarkObjectToBeFreed();
  }

  protected override
void MarkObjectToBeFreed() {
base.MarkObjectToBeFreed();
  }
/*Custom Code*/

  public virtual bool isValid() {
    bool ret = sclibPINVOKE.SCIPlayQueue_isValid(swigCPtr);
    return ret;
  }

  public virtual SCIBrowseDataSource createDataSource() {
    IntPtr cPtr = sclibPINVOKE.SCIPlayQueue_createDataSource(swigCPtr);
    // Gives null when native code returns a zero pointer. Otherwise the new wrapper owns the data
    // source.
    SCIBrowseDataSource ret = (cPtr == IntPtr.Zero) ? null : new SCIBrowseDataSource(cPtr, true);
    return ret;
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // A null sink reaches native code as a zero pointer through SCIEventSink.getCPtr. unsubscribe
    // passes its sink the same way.
    sclibPINVOKE.SCIPlayQueue_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIPlayQueue_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
