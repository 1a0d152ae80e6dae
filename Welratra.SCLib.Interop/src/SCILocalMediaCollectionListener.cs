/*
 * Wraps a native listener for media-collection changes; registering it through
 * SCILocalMediaCollection hands native code its swigCPtr, and onMediaCollectionChanged forwards
 * the notification into native code.
 */
namespace Welratra.SCLib.Interop
{

using System;
using System.Runtime.InteropServices;

public class SCILocalMediaCollectionListener : SCIObj {
  private HandleRef swigCPtr;

  internal SCILocalMediaCollectionListener(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCILocalMediaCollectionListener)) {
  }

  /// <summary>
  /// The upcast pointer goes to the base class, while swigCPtr keeps the unconverted pointer that
  /// getCPtr supplies to registration calls.
  /// </summary>
  internal SCILocalMediaCollectionListener(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILocalMediaCollectionListener_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILocalMediaCollectionListener obj) {
    if (obj != null) {
        return obj.swigCPtr;
    }
    else {
        return new HandleRef(null, IntPtr.Zero);
    }
  }

  public override IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  ~SCILocalMediaCollectionListener() 
  {
        MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed(){
    base.MarkObjectToBeFreed();
  }

  public virtual void onMediaCollectionChanged() {
    sclibPINVOKE.SCILocalMediaCollectionListener_onMediaCollectionChanged(swigCPtr);
  }

}

}
