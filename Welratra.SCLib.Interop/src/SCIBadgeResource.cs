/*
 * Wraps a native badge resource and exposes its text, image, accessibility text, validity and
 * type. Each getter forwards to sclibPINVOKE with swigCPtr. isValid is the native object's own
 * check, and callers can consult it before using the other fields.
 */
namespace Welratra.SCLib.Interop {

    using System;
    using System.Runtime.InteropServices;
    
public class SCIBadgeResource : SCIObj {
    private HandleRef swigCPtr;

    internal SCIBadgeResource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIBadgeResource ) ) {}

    internal SCIBadgeResource(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate ) : base( sclibPINVOKE.SCIBadgeResource_SWIGUpcast( cPtr ), cMemoryOwn, dtorDelegate ) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr( SCIBadgeResource obj ) {
      return  ( obj != null ) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
    }

    public override System.IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIBadgeResource() {
       MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

  public virtual string getText() {
    return sclibPINVOKE.SCIBadgeResource_getText( swigCPtr );
  }

  public virtual SCImageResource getImage() {
    // Each call builds a new SCImageResource with the ownership flag set to true, so repeated
    // calls give separate wrappers and do not share one cached instance.
    return new SCImageResource(sclibPINVOKE.SCIBadgeResource_getImage( swigCPtr ), true);
  }

  public virtual string getAccessibilityText() {
    return sclibPINVOKE.SCIBadgeResource_getAccessibilityText( swigCPtr );
  }

  public virtual bool isValid() {
    return sclibPINVOKE.SCIBadgeResource_isValid( swigCPtr );
  }

  public virtual SCBadgeResourceType getType() {
    // The int is cast to SCBadgeResourceType with no range check.
    return (SCBadgeResourceType)sclibPINVOKE.SCIBadgeResource_getType( swigCPtr );
  }

}

}
