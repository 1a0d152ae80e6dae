/*
 * Wraps a native data object that can be created empty or from a file through two static
 * factories. It exposes calls to query the size, copy bytes out, set bytes and read the MIME type.
 * Byte arrays go straight to the native entry points together with an explicit size or offset
 * argument, and native results are returned unchanged. Both factories return null when native code
 * returns a zero pointer, and the file-based factory also rethrows any pending native exception.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIData : SCIObj {
  private HandleRef swigCPtr;

  internal SCIData(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIData) {}

  internal SCIData(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIData_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIData() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool prepareForReading() {
    bool ret = sclibPINVOKE.SCIData_prepareForReading(swigCPtr);
    return ret;
  }

  public virtual void endReading() {
    sclibPINVOKE.SCIData_endReading(swigCPtr);
  }

  public virtual uint totalBytes() {
    uint ret = sclibPINVOKE.SCIData_totalBytes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Native code copies the data from cbOffset into pszBuffer, up to cbBuffer bytes.
  /// </summary>
  public virtual int getBytes(uint cbOffset, byte[] pszBuffer, uint cbBuffer) {
    int ret = sclibPINVOKE.SCIData_getBytes(swigCPtr, cbOffset, pszBuffer, cbBuffer);
    return ret;
  }

  public virtual int setBytes(byte[] rgcData, uint ulBufSize) {
    // The array and its stated size are passed to native code together, and the int result is
    // returned as is.
    int ret = sclibPINVOKE.SCIData_setBytes(swigCPtr, rgcData, ulBufSize);
    return ret;
  }

  public virtual string getMimeType() {
    string ret = sclibPINVOKE.SCIData_getMimeType(swigCPtr);
    return ret;
  }

  public static SCIData createSCIData() {
    IntPtr cPtr = sclibPINVOKE.SCIData_createSCIData();
    // A zero pointer from native code yields null instead of a wrapper.
    return (cPtr == IntPtr.Zero) ? null : new SCIData(cPtr, true);
  }

  public static SCIData createSCIDataFromFile(string filePath) {
    IntPtr cPtr = sclibPINVOKE.SCIData_createSCIDataFromFile(filePath);
    // The wrapper is built before the pending-exception check. If native code both returns a
    // pointer and records an exception, the wrapper is not returned and is left to its finalizer.
    SCIData ret = (cPtr == IntPtr.Zero) ? null : new SCIData(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
