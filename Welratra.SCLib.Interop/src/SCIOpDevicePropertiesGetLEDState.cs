/*
 * Wraps a native LED-state operation: setArgs and getCurrentLEDState both pass swigCPtr to their
 * sclibPINVOKE entry points, and the base SCIOp, built from the upcast pointer, holds the
 * ownership flag and destructor.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpDevicePropertiesGetLEDState : SCIOp {
    private HandleRef swigCPtr;
    
    internal SCIOpDevicePropertiesGetLEDState(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpDevicePropertiesGetLEDState)) {
    }
    
    internal SCIOpDevicePropertiesGetLEDState(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpDevicePropertiesGetLEDState_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpDevicePropertiesGetLEDState obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      else {
        return new HandleRef(null, System.IntPtr.Zero);
      }
    }
    
    public override IntPtr getNativeCPtr() {
      // Returns the derived-class pointer, not the upcast one the base was built with, so callers
      // get this type's native address.
      return swigCPtr.Handle;
    }
    
    ~SCIOpDevicePropertiesGetLEDState() {
      // The finalizer only forwards to MarkObjectToBeFreed, and the override below adds nothing
      // beyond calling the base.
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual string getCurrentLEDState() {
      string ret = sclibPINVOKE.SCIOpDevicePropertiesGetLEDState_getCurrentLEDState(swigCPtr);
      return ret;
    }
  public virtual void setArgs() {
    sclibPINVOKE.SCIOpDevicePropertiesGetLEDState_setArgs(swigCPtr);
  }

  }
}
