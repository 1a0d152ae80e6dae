/*
 * Wraps the native ability listener so it can be passed to and from native calls; it adds no
 * methods of its own. The pointer kept here is the listener-level one. The SCIObj base gets the
 * upcast pointer, the ownership flag and a destructor delegate for the native listener.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

/// <summary>
/// Wraps the native listener that an ability delegate tells of ability changes (handed to its initialize and listenForAbilityChanges).
/// </summary>
public class SCIAbilityListener : SCIObj {
  private HandleRef swigCPtr;

  internal SCIAbilityListener(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAbilityListener)) {
  }

  internal SCIAbilityListener(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAbilityListener_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAbilityListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIAbilityListener() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

}

}
