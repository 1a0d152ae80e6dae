/*
 * Wraps a native now-playing interface for a zone group, so callers can read its group ID, check
 * whether it is valid and add or remove event sinks. getInterface asks native code for the
 * interface held by a zone group and wraps the pointer it gets back as an owning object. Each
 * instance method then passes the stored handle to the matching native function.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCINowPlaying : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Uses the native delete function for this type as the destructor; the three-argument overload
  /// lets a different destructor be supplied.
  /// </summary>
  internal SCINowPlaying(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINowPlaying)) {}
  internal SCINowPlaying(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINowPlaying_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINowPlaying obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	 return swigCPtr.Handle;
  }

  ~SCINowPlaying() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
	 base.MarkObjectToBeFreed();
  }

  public static SCINowPlaying getInterface(SCIZoneGroup pIfcHolder) {
    IntPtr cPtr = sclibPINVOKE.SCINowPlaying_getInterface(SCIZoneGroup.getCPtr(pIfcHolder));
    // A zero pointer means the zone group gave back no interface, so null is returned. Otherwise
    // the new wrapper owns the native object.
    SCINowPlaying ret = (cPtr == IntPtr.Zero) ? null : new SCINowPlaying(cPtr, true);
    return ret;
  }

  public virtual string getGroupID() {
    string ret = sclibPINVOKE.SCINowPlaying_getGroupID(swigCPtr);
    return ret;
  }

  public virtual bool isValid() {
    bool ret = sclibPINVOKE.SCINowPlaying_isValid(swigCPtr);
    return ret;
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCINowPlaying_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCINowPlaying_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
