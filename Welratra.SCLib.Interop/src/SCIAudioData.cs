/*
 * Wraps a native audio data object, which is an SCIData, and exposes its total time and a seek
 * offset for a time given in seconds. Both calls go straight to sclibPINVOKE with swigCPtr.
 */
namespace Welratra.SCLib.Interop {

    using System;
    using System.Runtime.InteropServices;
    
public class SCIAudioData : SCIData {
    private HandleRef swigCPtr;

    internal SCIAudioData(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIAudioData ) ) {}

    /// <summary>
    /// The SCIData base is built from the upcast pointer, while this class keeps the original cPtr
    /// for its own calls.
    /// </summary>
    internal SCIAudioData(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate ) : base( sclibPINVOKE.SCIAudioData_SWIGUpcast( cPtr ), cMemoryOwn, dtorDelegate ) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr( SCIAudioData obj ) {
      return  ( obj != null ) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
    }

    public override System.IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIAudioData() {
       MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

  /// <summary>
  /// The time argument is unsigned seconds, but the result is a signed int passed back as returned,
  /// so callers should not assume it is non-negative.
  /// </summary>
  public virtual int getTimeSeekOffset(uint nTimeInSeconds) {
    return sclibPINVOKE.SCIAudioData_getTimeSeekOffset( swigCPtr, nTimeInSeconds );
  }

  public virtual uint getTotalTime() {
    return sclibPINVOKE.SCIAudioData_getTotalTime( swigCPtr );
  }

}

}
