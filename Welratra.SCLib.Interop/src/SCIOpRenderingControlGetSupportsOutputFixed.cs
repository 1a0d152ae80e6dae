/*
 * Wraps a native rendering-control query for whether fixed output is supported; setArgs forwards
 * an instance ID and getCurrentSupportsFixed reads the bool back, each through sclibPINVOKE with
 * swigCPtr.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpRenderingControlGetSupportsOutputFixed : SCIOp {
    private HandleRef swigCPtr;
    
    /// <summary>
    /// Chains to the full constructor with the native delete function as destructor, which the base
    /// receives with cMemoryOwn.
    /// </summary>
    internal SCIOpRenderingControlGetSupportsOutputFixed(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpRenderingControlGetSupportsOutputFixed)) {
    }
    
    internal SCIOpRenderingControlGetSupportsOutputFixed(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpRenderingControlGetSupportsOutputFixed_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpRenderingControlGetSupportsOutputFixed obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      else {
        return new HandleRef(null, System.IntPtr.Zero);
      }
    }
    
    public override IntPtr getNativeCPtr() {
      // Returns the derived pointer kept here, not the upcast one held by the base.
      return swigCPtr.Handle;
    }
    
    ~SCIOpRenderingControlGetSupportsOutputFixed() {
      // The finalizer only calls MarkObjectToBeFreed, whose override below just forwards to the
      // base.
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual bool getCurrentSupportsFixed() {
      return sclibPINVOKE.SCIOpRenderingControlGetSupportsOutputFixed_getCurrentSupportsFixed(swigCPtr);
    }
  public virtual void setArgs(uint ulInstanceID) {
    sclibPINVOKE.SCIOpRenderingControlGetSupportsOutputFixed_setArgs(swigCPtr, ulInstanceID);
  }

  }
}
