/*
 * Typed key-value store backed by a native provider, covering bool, int, double and string values
 * plus removal of a key. Each type has a getter, a setter and a registerDefault call, all taking a
 * string key and forwarding it with swigCPtr to sclibPINVOKE. After every native call, each method
 * checks SWIGPendingException and rethrows any pending native error as a managed exception, so a
 * failing key or value surfaces at the call site instead of as a bad return. A getter reports its
 * value only once that check has passed.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

    public class SCISavedDataProvider : SCIObj {
    /// <summary>
    /// Pointer used by every store call; the base class holds the SCISavedDataProvider_SWIGUpcast
    /// result.
    /// </summary>
    private HandleRef swigCPtr;

    internal SCISavedDataProvider(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISavedDataProvider)) {
    }

    internal SCISavedDataProvider(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISavedDataProvider_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCISavedDataProvider obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCISavedDataProvider() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
	  base.MarkObjectToBeFreed();
    }

  public virtual bool getBoolValue(string key) {
    bool ret = sclibPINVOKE.SCISavedDataProvider_getBoolValue(swigCPtr, key);
    // A native failure during the read throws here, so ret is never returned in that case.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setBoolValue(string key, bool value) {
    sclibPINVOKE.SCISavedDataProvider_setBoolValue(swigCPtr, key, value);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void registerDefaultBoolValue(string key, bool value) {
    // Goes through a native entry point separate from setBoolValue; what distinguishes the two
    // lies on the native side.
    sclibPINVOKE.SCISavedDataProvider_registerDefaultBoolValue(swigCPtr, key, value);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getIntegerValue(string key) {
    // Ints cross as 32-bit values in both directions with no conversion on the managed side.
    int ret = sclibPINVOKE.SCISavedDataProvider_getIntegerValue(swigCPtr, key);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setIntegerValue(string key, int value) {
    sclibPINVOKE.SCISavedDataProvider_setIntegerValue(swigCPtr, key, value);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void registerDefaultIntegerValue(string key, int value) {
    sclibPINVOKE.SCISavedDataProvider_registerDefaultIntegerValue(swigCPtr, key, value);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double getDoubleValue(string key) {
    double ret = sclibPINVOKE.SCISavedDataProvider_getDoubleValue(swigCPtr, key);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setDoubleValue(string key, double value) {
    sclibPINVOKE.SCISavedDataProvider_setDoubleValue(swigCPtr, key, value);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void registerDefaultDoubleValue(string key, double value) {
    sclibPINVOKE.SCISavedDataProvider_registerDefaultDoubleValue(swigCPtr, key, value);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getStringValue(string key) {
    // The string comes back already marshalled; a pending native error replaces it with an
    // exception.
    string ret = sclibPINVOKE.SCISavedDataProvider_getStringValue(swigCPtr, key);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setStringValue(string key, string value) {
    sclibPINVOKE.SCISavedDataProvider_setStringValue(swigCPtr, key, value);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void registerDefaultStringValue(string key, string value) {
    sclibPINVOKE.SCISavedDataProvider_registerDefaultStringValue(swigCPtr, key, value);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void remove(string key) {
    // Deletes by key alone, for whichever typed value was stored under it.
    sclibPINVOKE.SCISavedDataProvider_remove(swigCPtr, key);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
