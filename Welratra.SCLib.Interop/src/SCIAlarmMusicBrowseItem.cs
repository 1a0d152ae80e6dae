/*
 * Wraps a native alarm music browse item and exposes the alarm ID it carries, its music object and
 * its title. Each getter hands the held pointer to sclibPINVOKE. getAlarmMusic turns a non-zero
 * result into a new owning SCIAlarmMusic and returns null for zero.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIAlarmMusicBrowseItem : SCIObj {
  private HandleRef swigCPtr;

  internal SCIAlarmMusicBrowseItem(IntPtr cPtr, bool cMemoryOwn) :
    this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAlarmMusicBrowseItem)) {
  }

  internal SCIAlarmMusicBrowseItem(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAlarmMusicBrowseItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAlarmMusicBrowseItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  // This will return the IntPtr to the native object.
  // It is used internally for UI flat functions and shouldn't be called by anyone in UI code.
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
    return sclibPINVOKE.SCIAlarmMusicBrowseItem_getAlarmId(swigCPtr);
  }

  public virtual SCIAlarmMusic getAlarmMusic() {
    IntPtr cPtr = sclibPINVOKE.SCIAlarmMusicBrowseItem_getAlarmMusic(swigCPtr);
    // Each call builds a new SCIAlarmMusic that owns the returned pointer, so two calls never
    // return the same wrapper instance.
    return (cPtr == IntPtr.Zero) ? null : new SCIAlarmMusic(cPtr, true);
  }

  public virtual string getMusicTitle() {
    return sclibPINVOKE.SCIAlarmMusicBrowseItem_getMusicTitle(swigCPtr);
  }

}

}
