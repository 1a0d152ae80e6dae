/*
 * Wraps one native music service object and exposes its descriptive properties to managed code.
 * Each getter passes the stored native pointer to a matching sclibPINVOKE entry point and returns
 * the native answer unchanged. Nothing is cached, so two calls can see different values if the
 * native object changes between them.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIMusicService : SCIObj {
  /// <summary>
  /// Pointer to the native object as this derived type. HandleRef keeps this wrapper alive for the
  /// length of each native call, so the finalizer cannot run in the middle of one.
  /// </summary>
  private HandleRef swigCPtr;
  
  internal SCIMusicService(IntPtr cPtr, bool cMemoryOwn) : this (cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIMusicService)) {}
  
  /// <summary>
  /// The base class gets the pointer converted by SWIGUpcast, because a C++ base-class pointer can
  /// differ from the derived one; swigCPtr keeps the unconverted value.
  /// </summary>
  internal SCIMusicService(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMusicService_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMusicService obj) {
    // A null wrapper maps to a zero pointer, so null can be passed straight into native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override System.IntPtr getNativeCPtr() {
			return swigCPtr.Handle;
  }
  ~SCIMusicService() {MarkObjectToBeFreed();}

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

		public virtual string getSecureURI() {
    return sclibPINVOKE.SCIMusicService_getSecureURI(swigCPtr);
  }

  public virtual string getName() {
    return sclibPINVOKE.SCIMusicService_getName(swigCPtr);
  }

  public virtual SCIStringArray getTags() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicService_getTags(swigCPtr);
    // A zero pointer becomes null; otherwise a new SCIStringArray wrapper is made with cMemoryOwn
    // true, so each call returns a distinct wrapper.
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual int getRsvcId() {
    return sclibPINVOKE.SCIMusicService_getRsvcId(swigCPtr);
  }

  public virtual bool isBuiltIn() {
    return sclibPINVOKE.SCIMusicService_isBuiltIn(swigCPtr);
  }

  public virtual string getContainerType() {
    return sclibPINVOKE.SCIMusicService_getContainerType(swigCPtr);
  }

  public virtual string getLogoURI() {
    return sclibPINVOKE.SCIMusicService_getLogoURI(swigCPtr);
  }

  public virtual string getShortDescription() {
    return sclibPINVOKE.SCIMusicService_getShortDescription(swigCPtr);
  }

  public virtual string getAuthMode() {
    return sclibPINVOKE.SCIMusicService_getAuthMode(swigCPtr);
  }

  public virtual string getAppHandle() {
    return sclibPINVOKE.SCIMusicService_getAppHandle(swigCPtr);
  }

  public virtual bool isValid() {
    return sclibPINVOKE.SCIMusicService_isValid(swigCPtr);
  }

  public virtual bool hasAppHandle() {
    return sclibPINVOKE.SCIMusicService_hasAppHandle(swigCPtr);
  }

}

}
