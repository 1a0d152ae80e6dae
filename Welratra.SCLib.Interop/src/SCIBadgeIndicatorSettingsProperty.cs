/*
 * Wraps a native settings property, which is an SCISettingsProperty, and reads its single bool
 * value with SCIBadgeIndicatorSettingsProperty_getValue. Construction, pointer lookup and release
 * follow the same upcast, HandleRef and MarkObjectToBeFreed pattern as the other wrappers.
 */
namespace Welratra.SCLib.Interop {

    using System;
    using System.Runtime.InteropServices;
    
public class SCIBadgeIndicatorSettingsProperty : SCISettingsProperty {
    private HandleRef swigCPtr;

    internal SCIBadgeIndicatorSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIBadgeIndicatorSettingsProperty ) ) {}

    internal SCIBadgeIndicatorSettingsProperty(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate ) : base( sclibPINVOKE.SCIBadgeIndicatorSettingsProperty_SWIGUpcast( cPtr ), cMemoryOwn, dtorDelegate ) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr( SCIBadgeIndicatorSettingsProperty obj ) {
      return  ( obj != null ) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
    }

    public override System.IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIBadgeIndicatorSettingsProperty() {
       MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

  /// <summary>
  /// The value is read from the native object on each call and is not cached, so two calls can
  /// return different results if the native value changes between them.
  /// </summary>
  public virtual bool getValue() {
    return sclibPINVOKE.SCIBadgeIndicatorSettingsProperty_getValue( swigCPtr );
  }

}

}
