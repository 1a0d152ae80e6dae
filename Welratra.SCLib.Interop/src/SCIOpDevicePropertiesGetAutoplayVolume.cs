/*
 * Wraps a native autoplay-volume operation for managed callers: the object keeps the native
 * pointer, passes an upcast form to SCIOp for shared lifetime handling, and forwards setArgs and
 * the volume getter through sclibPINVOKE with its own pointer.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpDevicePropertiesGetAutoplayVolume : SCIOp {
    private HandleRef swigCPtr;
    
    internal SCIOpDevicePropertiesGetAutoplayVolume(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpDevicePropertiesGetAutoplayVolume)) {
    }
    
    /// <summary>
    /// The base class gets the pointer converted to its own type, while swigCPtr keeps the original
    /// so calls into this class's native functions use the right address.
    /// </summary>
    internal SCIOpDevicePropertiesGetAutoplayVolume(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpDevicePropertiesGetAutoplayVolume_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpDevicePropertiesGetAutoplayVolume obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      else {
        // A null wrapper yields a zero handle, so the native side receives a null pointer.
        return new HandleRef(null, System.IntPtr.Zero);
      }
    }
    
    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }
    
    ~SCIOpDevicePropertiesGetAutoplayVolume() {
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual ushort getCurrentVolume() {
      return sclibPINVOKE.SCIOpDevicePropertiesGetAutoplayVolume_getCurrentVolume(swigCPtr);
    }
  public virtual void setArgs() {
    sclibPINVOKE.SCIOpDevicePropertiesGetAutoplayVolume_setArgs(swigCPtr);
  }

  }
}
