/*
 * Wraps a native device-put operation whose results are a success flag and a property bag, each
 * fetched through sclibPINVOKE using the pointer kept in swigCPtr.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpDevicePut : SCIOp {
    private HandleRef swigCPtr;
    
    internal SCIOpDevicePut(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpDevicePut)) {
    }
    
    internal SCIOpDevicePut(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpDevicePut_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpDevicePut obj) {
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
    
    ~SCIOpDevicePut() {
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual bool getResult() {
      // Reads the native result flag on each call; nothing is cached here.
      return sclibPINVOKE.SCIOpDevicePut_getResult(swigCPtr);
    }
    
    public virtual SCIPropertyBag getProperties() {
      // A zero pointer gives null; otherwise a new SCIPropertyBag is built with cMemoryOwn set to
      // true, so every call makes a separate wrapper for the pointer it receives.
      IntPtr cPtr = sclibPINVOKE.SCIOpDevicePut_getProperties(swigCPtr);
      SCIPropertyBag ret = (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
      return ret;
    }
  }
}
