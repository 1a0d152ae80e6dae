/*
 * Wraps a native data blob that is read in byte ranges. getBytes copies bytes from an offset into
 * a caller array, totalBytes gives the length and getMimeType gives the content type.
 * prepareForReading reports success as a bool, and endReading returns nothing. SCIAudioData builds
 * on this class through a two-step upcast chain.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIData : SCIObj {
  private HandleRef swigCPtr;

  internal SCIData(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIData)) {
  }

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
  /// Returns an int count or status from native code, which copies the data from cbOffset into
  /// pszBuffer, up to cbBuffer bytes.
  /// </summary>
  public virtual int getBytes(uint cbOffset, byte[] pszBuffer, uint cbBuffer) {
    // For example, with totalBytes 10000 and a 4096-byte buffer, offsets 0, 4096 and 8192 cover
    // the blob, and the last read has only 1808 bytes left. pszBuffer must hold at least cbBuffer
    // bytes, because its length is not checked here.
    int ret = sclibPINVOKE.SCIData_getBytes(swigCPtr, cbOffset, pszBuffer, cbBuffer);
    return ret;
  }

  public virtual string getMimeType() {
    string ret = sclibPINVOKE.SCIData_getMimeType(swigCPtr);
    return ret;
  }

}

}
