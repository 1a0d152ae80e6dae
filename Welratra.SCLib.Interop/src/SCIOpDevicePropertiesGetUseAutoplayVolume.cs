/*
 * Wraps a native operation reporting whether autoplay volume is in use; getUseVolume returns that
 * flag as a bool and setArgs takes no parameters, both calling sclibPINVOKE with the stored
 * pointer.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpDevicePropertiesGetUseAutoplayVolume : SCIOp {
    private HandleRef swigCPtr;
    
    /// <summary>
    /// Chains to the three-argument constructor with the native delete function as the destructor
    /// delegate, handed to the base with the cMemoryOwn flag.
    /// </summary>
    internal SCIOpDevicePropertiesGetUseAutoplayVolume(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpDevicePropertiesGetUseAutoplayVolume)) {
    }
    
    internal SCIOpDevicePropertiesGetUseAutoplayVolume(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpDevicePropertiesGetUseAutoplayVolume_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpDevicePropertiesGetUseAutoplayVolume obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      else {
        // A null argument gives a HandleRef with no wrapper and IntPtr.Zero, so native code sees a
        // null pointer.
        return new HandleRef(null, System.IntPtr.Zero);
      }
    }
    
    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }
    
    ~SCIOpDevicePropertiesGetUseAutoplayVolume() {
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual bool getUseVolume() {
      return sclibPINVOKE.SCIOpDevicePropertiesGetUseAutoplayVolume_getUseVolume(swigCPtr);
    }
  public virtual void setArgs() {
    sclibPINVOKE.SCIOpDevicePropertiesGetUseAutoplayVolume_setArgs(swigCPtr);
  }

  }
}
