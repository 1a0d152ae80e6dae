/*
 * Wraps a native image resource identified by a URI and a URI type, with equality, hashing and
 * emptiness checked natively. Unlike the SCIObj-based wrappers here, it manages its own pointer:
 * owning instances are registered with NativeObjectManager at construction, and either Dispose
 * frees the native object at once or the finalizer marks it for later release.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;
public class SCImageResource : NativeObjectWrapper {

    internal SCImageResource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCImageResource)) {}

    internal SCImageResource(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // Non-owning wrappers are never registered, so neither cleanup path frees their native object.
    if (cMemoryOwn) {
        NativeObjectManager.RegisterObject(cPtr, dtorDelegate); 
    }
    
  }

  internal static HandleRef getCPtr(SCImageResource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public virtual IntPtr getNativeCPtr() { 
        return swigCPtr.Handle; 
  }

    /// <summary>
    /// Ownership is cleared before cleanup and the handle is zeroed afterwards, so a later Dispose
    /// or finalizer does nothing; calls made after this pass a zero pointer to native code.
    /// </summary>
    public void Dispose()
    {
        if(this.swigCPtr.Handle!= IntPtr.Zero)
        {
            if (swigCMemOwn) {
            swigCMemOwn = false;
            NativeObjectManager.CleanupObjectNow(this.swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        }

    }

  ~SCImageResource() {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed() {
    // Unlike Dispose, this runs under a lock and only marks the object for later release through
    // NativeObjectManager.
    lock(this)
    {
        if(this.swigCPtr.Handle != IntPtr.Zero)
        {
            if (swigCMemOwn) {
                swigCMemOwn = false;
                NativeObjectManager.MarkObjectToBeFreed(this.swigCPtr.Handle);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
    }
  }

  public SCImageResource() : this(sclibPINVOKE.new_SCImageResource__SWIG_0(), true) {
  }

  /// <summary>
  /// The type is sent as its int value; if native construction recorded an exception, it is
  /// rethrown after the object has already been built and registered.
  /// </summary>
  public SCImageResource(string sUri, SCImageUriType type) : this(sclibPINVOKE.new_SCImageResource__SWIG_1(sUri, (int)type), true) {
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public SCImageResource(string sUri) : this(sclibPINVOKE.new_SCImageResource__SWIG_2(sUri), true) {
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public string uri() {
    return sclibPINVOKE.SCImageResource_uri(swigCPtr);
  }

  public SCImageUriType uriType() {
    return (SCImageUriType)sclibPINVOKE.SCImageResource_uriType(swigCPtr);
  }

  /// <summary>
  /// A null rhs is passed as a zero pointer.
  /// </summary>
  public bool isEqual(SCImageResource rhs) {
    bool ret = sclibPINVOKE.SCImageResource_isEqual(swigCPtr, SCImageResource.getCPtr(rhs));
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint hash() {
    return sclibPINVOKE.SCImageResource_hash(swigCPtr);
  }

  public void empty() {
    sclibPINVOKE.SCImageResource_empty(swigCPtr);
  }

  public bool isEmpty() {
    return sclibPINVOKE.SCImageResource_isEmpty(swigCPtr);
  }

  public bool isImageProvided() {
    return sclibPINVOKE.SCImageResource_isImageProvided(swigCPtr);
  }

}

}
