/*
 * Wraps a native play queue object. It reads the queue's validity, queue ID, owner ID, update ID
 * and curated flag, opens a browse data source over it, and adds or removes event sinks. Unlike
 * the operation wrappers, it derives directly from SCIObj, passing it the upcast pointer,
 * ownership flag and destructor delegate while keeping the original pointer for its own calls.
 */
namespace Welratra.SCLib.Interop {
public class SCIPlayQueue : Welratra.SCLib.Interop.SCIObj {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SCIPlayQueue(global::System.IntPtr cPtr, bool cMemoryOwn)
: this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPlayQueue) {
}

internal SCIPlayQueue(global::System.IntPtr cPtr, bool cMemoryOwn,
 Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate)
: base(sclibPINVOKE.SCIPlayQueue_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
  swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
}

internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIPlayQueue obj) {
  return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

  public override global::System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIPlayQueue() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

public virtual bool isValid() {
    bool ret = sclibPINVOKE.SCIPlayQueue_isValid(swigCPtr);
    return ret;
  }
public virtual uint getQueueID() {
    uint ret = sclibPINVOKE.SCIPlayQueue_getQueueID(swigCPtr);
    return ret;
  }
public virtual string getQueueOwnerID() {
    string ret = sclibPINVOKE.SCIPlayQueue_getQueueOwnerID(swigCPtr);
    return ret;
  }
public virtual uint getUpdateID() {
    uint ret = sclibPINVOKE.SCIPlayQueue_getUpdateID(swigCPtr);
    return ret;
  }
/// <summary>
/// The default state is passed to native code along with the queue handle, and the choice between
/// that default and any stored value is made there.
/// </summary>
public virtual bool isCurated(bool bDefaultState) {
    bool ret = sclibPINVOKE.SCIPlayQueue_isCurated(swigCPtr, bDefaultState);
    return ret;
  }
public virtual Welratra.SCLib.Interop.SCIBrowseDataSource createDataSource() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCIPlayQueue_createDataSource(swigCPtr);
    // A zero pointer from native code becomes null, so callers must check the result. Otherwise
    // the new wrapper is created with ownership set to true, which makes it responsible for the
    // native data source.
    Welratra.SCLib.Interop.SCIBrowseDataSource ret = (cPtr == global::System.IntPtr.Zero) ? null : new Welratra.SCLib.Interop.SCIBrowseDataSource(cPtr, true);
    return ret;
  }
public virtual void subscribe(Welratra.SCLib.Interop.SCIEventSink pEventSink) {
    // A null sink is passed as a zero pointer, because getCPtr maps null to IntPtr.Zero. The same
    // holds for unsubscribe.
    sclibPINVOKE.SCIPlayQueue_subscribe(swigCPtr, Welratra.SCLib.Interop.SCIEventSink.getCPtr(pEventSink));
  }
public virtual void unsubscribe(Welratra.SCLib.Interop.SCIEventSink pEventSink) {
    sclibPINVOKE.SCIPlayQueue_unsubscribe(swigCPtr, Welratra.SCLib.Interop.SCIEventSink.getCPtr(pEventSink));
  }
} // End class SCIPlayQueue
} // End namespace Welratra.SCLib.Interop
