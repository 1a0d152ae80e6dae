/*
 * Wraps a native progress object derived from SCIObj, exposing a completion percentage and a
 * progress text, each read through sclibPINVOKE with swigCPtr on every call.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOperationProgress : SCIObj {
    private HandleRef swigCPtr;
    
    internal SCIOperationProgress(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOperationProgress)) {
    }
    
    /// <summary>
    /// The base gets the upcast pointer with ownership flag and destructor; swigCPtr keeps the
    /// original for this class's calls.
    /// </summary>
    internal SCIOperationProgress(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOperationProgress_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOperationProgress obj) {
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
    
    ~SCIOperationProgress() {
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual int getPercentageCompleted() {
      // The percentage is returned as a signed int exactly as native code gives it, with no range
      // check or clamping applied here.
      return sclibPINVOKE.SCIOperationProgress_getPercentageCompleted(swigCPtr);
    }
    
    public virtual string getProgressText() {
      string ret = sclibPINVOKE.SCIOperationProgress_getProgressText(swigCPtr);
      return ret;
    }
  }
}
