/*
 * Wraps a native rendering-control query for whether output is fixed; setArgs takes an instance ID
 * and getCurrentFixed returns the flag, both calling sclibPINVOKE with the stored pointer.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpRenderingControlGetOutputFixed : SCIOp {
    private HandleRef swigCPtr;
    
    internal SCIOpRenderingControlGetOutputFixed(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpRenderingControlGetOutputFixed)) {
    }
    
    internal SCIOpRenderingControlGetOutputFixed(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpRenderingControlGetOutputFixed_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      // HandleRef pairs the pointer with this wrapper so the wrapper stays reachable during every
      // native call that uses it.
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpRenderingControlGetOutputFixed obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      else {
        // A null wrapper gives a zero handle, so native code is passed a null pointer.
        return new HandleRef(null, System.IntPtr.Zero);
      }
    }
    
    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }
    
    ~SCIOpRenderingControlGetOutputFixed() {
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual bool getCurrentFixed() {
      return sclibPINVOKE.SCIOpRenderingControlGetOutputFixed_getCurrentFixed(swigCPtr);
    }
  public virtual void setArgs(uint ulInstanceID) {
    // ulInstanceID is forwarded unchanged as a uint to the native setter.
    sclibPINVOKE.SCIOpRenderingControlGetOutputFixed_setArgs(swigCPtr, ulInstanceID);
  }

  }
}
