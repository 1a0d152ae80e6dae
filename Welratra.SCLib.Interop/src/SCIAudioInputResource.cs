/*
 * Wraps a native audio input resource and exposes its icon, name, volume, line ID and whether it
 * sets the auto-play group. Each getter forwards to sclibPINVOKE with swigCPtr, and the wrapper
 * holds no values of its own. Lifetime follows the shared pattern: the base gets the upcast
 * pointer and destructor delegate, and the finalizer marks the object to be freed.
 */
namespace Welratra.SCLib.Interop {

    using System;
    using System.Runtime.InteropServices;
    
public class SCIAudioInputResource : SCIObj {
    private HandleRef swigCPtr;

    internal SCIAudioInputResource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIAudioInputResource ) ) {}

    /// <summary>
    /// The delete_SCIAudioInputResource delegate comes from the shorter constructor, and the base
    /// class stores it for the later release.
    /// </summary>
    internal SCIAudioInputResource(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate ) : base( sclibPINVOKE.SCIAudioInputResource_SWIGUpcast( cPtr ), cMemoryOwn, dtorDelegate ) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr( SCIAudioInputResource obj ) {
      return  ( obj != null ) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
    }

    public override System.IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIAudioInputResource() {
       MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

  public virtual SCIconID getIconID() {
    // The native int is cast to SCIconID with no check, so a value not named in that enum still
    // comes through as is.
    return (SCIconID)sclibPINVOKE.SCIAudioInputResource_getIconID( swigCPtr );
  }

  public virtual string getName() {
    return sclibPINVOKE.SCIAudioInputResource_getName( swigCPtr );
  }

  public virtual int getVolume() {
    return sclibPINVOKE.SCIAudioInputResource_getVolume( swigCPtr );
  }

  public virtual string getLineID() {
    return sclibPINVOKE.SCIAudioInputResource_getLineID( swigCPtr );
  }

  public virtual bool doesSetAutoPlayGroup() {
    return sclibPINVOKE.SCIAudioInputResource_doesSetAutoPlayGroup( swigCPtr );
  }

}

}
