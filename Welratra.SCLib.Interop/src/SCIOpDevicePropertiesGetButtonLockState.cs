/*
 * Exposes a native button-lock-state query as a managed object whose only result accessor reads
 * the state back as a string through sclibPINVOKE, while lifetime handling is left to SCIOp.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpDevicePropertiesGetButtonLockState : SCIOp {
    /// <summary>
    /// HandleRef ties the native pointer to this wrapper, keeping the wrapper reachable until each
    /// P/Invoke call that takes it returns.
    /// </summary>
    private HandleRef swigCPtr;
    
    /// <summary>
    /// Supplies the native delete function as the destructor delegate, handed to the base together
    /// with the ownership flag.
    /// </summary>
    internal SCIOpDevicePropertiesGetButtonLockState(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpDevicePropertiesGetButtonLockState)) {
    }
    
    internal SCIOpDevicePropertiesGetButtonLockState(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpDevicePropertiesGetButtonLockState_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpDevicePropertiesGetButtonLockState obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      else {
        return new HandleRef(null, System.IntPtr.Zero);
      }
    }
    
    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }
    
    ~SCIOpDevicePropertiesGetButtonLockState() {
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual string getCurrentButtonLockState() {
      string ret = sclibPINVOKE.SCIOpDevicePropertiesGetButtonLockState_getCurrentButtonLockState(swigCPtr);
      return ret;
    }
  }
}
