/*
 * Wraps one native byte-buffer record so C# can read and set its start address and length. A
 * wrapper made with ownership registers its native pointer with NativeObjectManager when
 * constructed. Dispose hands that pointer to CleanupObjectNow, while the finalizer goes through
 * MarkObjectToBeFreed. Each path clears the ownership flag and zeroes the handle as it goes, so
 * the pointer is handed over at most once.
 */
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

/// <summary>
/// A block of bytes in native memory: the start address and the length in bytes. The wrapper does not own the bytes, only the native record that points at them.
/// </summary>
public class DirectByteBuffer : NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DirectByteBuffer(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_DirectByteBuffer) {}

  internal DirectByteBuffer(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the pointer to this wrapper, which keeps the wrapper reachable for the length
    // of each native call that takes the handle.
    swigCPtr = new HandleRef(this, cPtr);
    if (cMemoryOwn) {
      NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(DirectByteBuffer obj) {
    // A null wrapper becomes a zero handle, so the native call receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  public void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        swigCMemOwn = false;
        NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  ~DirectByteBuffer() {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed() {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public DirectByteBuffer() : this(sclibPINVOKE.new_DirectByteBuffer(), true) {
  }

  public IntPtr buffer {
    set {
      sclibPINVOKE.DirectByteBuffer_buffer_set(swigCPtr, value);
    }
    get {
      return sclibPINVOKE.DirectByteBuffer_buffer_get(swigCPtr);
    }
  }

  public uint bufferSize {
    set {
      sclibPINVOKE.DirectByteBuffer_bufferSize_set(swigCPtr, value);
    }
    get {
      return sclibPINVOKE.DirectByteBuffer_bufferSize_get(swigCPtr);
    }
  }

}

}
