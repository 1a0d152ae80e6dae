/*
 * Wraps a native listener and forwards onInboxUpdated through the stored handle to the matching
 * native call. The SCIObj base is given the upcast pointer and handles release, while this class
 * keeps the unconverted pointer for its own calls.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIUrbanAirshipListener : SCIObj {
  private HandleRef swigCPtr;

  internal SCIUrbanAirshipListener(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIUrbanAirshipListener))
  {}


  internal SCIUrbanAirshipListener(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIUrbanAirshipListener_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
//  Interop methods

  internal static HandleRef getCPtr(SCIUrbanAirshipListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
      return this.swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer defers release to MarkObjectToBeFreed rather than deleting the native object
  /// itself.
  /// </summary>
  ~SCIUrbanAirshipListener() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
      base.MarkObjectToBeFreed();
  }

  
//  Interop methods

  virtual public void onInboxUpdated() {
    sclibPINVOKE.SCIUrbanAirshipListener_onInboxUpdated(swigCPtr);
  }

}

}
