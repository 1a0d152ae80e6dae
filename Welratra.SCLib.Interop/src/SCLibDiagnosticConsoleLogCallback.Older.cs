/*
 * Wraps a native diagnostic console log callback whose getDiagnosticConsoleLog returns a string
 * from native code. Unlike the other callbacks here it has no public constructor and no override
 * hookup. Instances therefore only come from an existing native pointer passed to the internal
 * constructors, and native code cannot call back into a managed subclass.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCLibDiagnosticConsoleLogCallback : global::Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SCLibDiagnosticConsoleLogCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibDiagnosticConsoleLogCallback)) {}

  internal SCLibDiagnosticConsoleLogCallback(IntPtr cPtr, bool cMemoryOwn, global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (cMemoryOwn) {
      global::Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(SCLibDiagnosticConsoleLogCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  public void Dispose() {
    // An owned native object is released immediately via CleanupObjectNow; a borrowed one is left
    // alone and only the handle is zeroed.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        swigCMemOwn = false;
        global::Welratra.SCLib.Interop.Utils.NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SCLibDiagnosticConsoleLogCallback() {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed() {
    lock(this)
    {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          global::Welratra.SCLib.Interop.Utils.NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual string getDiagnosticConsoleLog() {
    // The string is marshaled from native memory and returned directly.
    string ret = sclibPINVOKE.SCLibDiagnosticConsoleLogCallback_getDiagnosticConsoleLog(swigCPtr);
    return ret;
  }
}

}
