/*
 * Wraps a native generic update-queue operation whose one result, the new update ID, is read
 * through sclibPINVOKE as an unsigned 32-bit value; construction and lifetime follow the SCIOp
 * pattern of an upcast base pointer plus a kept derived pointer.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpGenericUpdateQueue : SCIOp {
    private HandleRef swigCPtr;
    
    internal SCIOpGenericUpdateQueue(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpGenericUpdateQueue)) {
    }
    
    /// <summary>
    /// The base is given the upcast pointer, cMemoryOwn and the destructor; swigCPtr keeps the
    /// original pointer for this class's own native calls.
    /// </summary>
    internal SCIOpGenericUpdateQueue(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpGenericUpdateQueue_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpGenericUpdateQueue obj) {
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
    
    ~SCIOpGenericUpdateQueue() {
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual uint getNewUpdateID() {
      return sclibPINVOKE.SCIOpGenericUpdateQueue_getNewUpdateID(swigCPtr);
    }
  }
}
