/*
 * Wraps a native browse item for alarm music and exposes its alarm id, its title and the music
 * object behind it. Calls flow through swigCPtr into sclibPINVOKE. getAlarmMusic turns the
 * returned pointer into an SCIAlarmMusic, so one browse item can hand out many separate wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIAlarmMusicBrowseItem : SCIObj {
  private HandleRef swigCPtr;

  internal SCIAlarmMusicBrowseItem(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAlarmMusicBrowseItem)) {
  }

  internal SCIAlarmMusicBrowseItem(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAlarmMusicBrowseItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAlarmMusicBrowseItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIAlarmMusicBrowseItem() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual int getAlarmId() {
    int ret = sclibPINVOKE.SCIAlarmMusicBrowseItem_getAlarmId(swigCPtr);
    return ret;
  }

  public virtual SCIAlarmMusic getAlarmMusic() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarmMusicBrowseItem_getAlarmMusic(swigCPtr);
    // A zero pointer yields null; otherwise a new SCIAlarmMusic is built with cMemoryOwn true, so
    // each call produces a distinct wrapper flagged as owning its pointer.
    SCIAlarmMusic ret = (cPtr == IntPtr.Zero) ? null : new SCIAlarmMusic(cPtr, true);
    return ret;
  }

  public virtual string getMusicTitle() {
    string ret = sclibPINVOKE.SCIAlarmMusicBrowseItem_getMusicTitle(swigCPtr);
    return ret;
  }

}

}
