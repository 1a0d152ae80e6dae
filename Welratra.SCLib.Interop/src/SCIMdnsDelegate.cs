/*
 * Wraps a native mDNS delegate, forwarding discovery start and stop and listener registration to
 * the native object through swigCPtr.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;
public class SCIMdnsDelegate : SCIObj {
    internal SCIMdnsDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIMdnsDelegate)) {}

    /// <summary>
    /// The base receives the upcast pointer; swigCPtr keeps the unconverted one.
    /// </summary>
    internal SCIMdnsDelegate(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMdnsDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMdnsDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private HandleRef swigCPtr;

  public override IntPtr getNativeCPtr() { 
        return swigCPtr.Handle; 
  }

  /// <summary>
  /// The finalizer calls MarkObjectToBeFreed, which here only forwards to the base class.
  /// </summary>
  ~SCIMdnsDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void startPlayerDiscovery() {
    sclibPINVOKE.SCIMdnsDelegate_startPlayerDiscovery(swigCPtr);
  }

  public virtual void stopPlayerDiscovery() {
    sclibPINVOKE.SCIMdnsDelegate_stopPlayerDiscovery(swigCPtr);
  }

  /// <summary>
  /// A null listener is passed as a zero pointer; the bool is the native result, and no pending
  /// native exception is checked here.
  /// </summary>
  public virtual bool registerListener(SCIMdnsListener pListener) {
    return sclibPINVOKE.SCIMdnsDelegate_registerListener(swigCPtr, SCIMdnsListener.getCPtr(pListener));
  }

  public virtual bool unregisterListener(SCIMdnsListener pListener) {
    return sclibPINVOKE.SCIMdnsDelegate_unregisterListener(swigCPtr, SCIMdnsListener.getCPtr(pListener));
  }

}

}
