namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Read-only wrapper for an alarm's music. The string getters return whatever the native side
/// converts, with no checks here.
/// </summary>
public class SCIAlarmMusic : SCIObj {
  private HandleRef swigCPtr;

  internal SCIAlarmMusic(IntPtr cPtr, bool cMemoryOwn) :
    this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAlarmMusic)) {
  }

  internal SCIAlarmMusic(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAlarmMusic_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // The raw pointer is kept apart from the upcast one given to the base, and HandleRef keeps
    // this wrapper alive during each native call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAlarmMusic obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  // This will return the IntPtr to the native object.
  // It is used internally for UI flat functions and shouldn't be called by anyone in UI code.
  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  /// <summary>
  /// Release is deferred to the shared object manager, which uses the destructor delegate set in
  /// the constructor.
  /// </summary>
  ~SCIAlarmMusic() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getMusicURI() {
    return sclibPINVOKE.SCIAlarmMusic_getMusicURI(swigCPtr);
  }

  public virtual string getMusicMetadata() {
    return sclibPINVOKE.SCIAlarmMusic_getMusicMetadata(swigCPtr);
  }

}

}
