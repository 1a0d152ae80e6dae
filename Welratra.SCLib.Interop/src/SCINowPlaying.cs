/*
 * Wraps the native now-playing interface of a zone group. The static getInterface obtains it from
 * a zone group holder, and subscribe and unsubscribe attach or detach an event sink on the native
 * side. isValid and getGroupID read state straight from native code.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCINowPlaying : SCIObj {
  private HandleRef swigCPtr;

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

  /// <summary>
  /// A null holder is sent as a zero pointer; a zero result becomes null, and otherwise the new
  /// wrapper has its ownership flag set.
  /// </summary>
  public static SCINowPlaying getInterface(SCIZoneGroup pIfcHolder) {
    IntPtr cPtr = sclibPINVOKE.SCINowPlaying_getInterface(SCIZoneGroup.getCPtr(pIfcHolder));
    return (cPtr == IntPtr.Zero) ? null : new SCINowPlaying(cPtr, true);
  }

  public virtual string getGroupID() {
    return sclibPINVOKE.SCINowPlaying_getGroupID(swigCPtr);
  }

  public virtual bool isValid() {
    return sclibPINVOKE.SCINowPlaying_isValid(swigCPtr);
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // A null sink is passed as a zero pointer through getCPtr; unsubscribe takes the same sink to
    // detach it.
    sclibPINVOKE.SCINowPlaying_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCINowPlaying_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
