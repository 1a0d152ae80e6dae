/*
 * Wraps a native automation delegate with two parameterless calls, initializeFlutterAutomation and
 * hhidUpdated, each sent to sclibPINVOKE with swigCPtr. Both methods are virtual so that
 * SCIAutomationDelegateSwigBase can route native callbacks to overrides in managed subclasses.
 */
namespace Welratra.SCLib.Interop {

    using System;
    using System.Runtime.InteropServices;
    
public class SCIAutomationDelegate : SCIObj {
    private HandleRef swigCPtr;

    internal SCIAutomationDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIAutomationDelegate ) ) {}

    internal SCIAutomationDelegate(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate ) : base( sclibPINVOKE.SCIAutomationDelegate_SWIGUpcast( cPtr ), cMemoryOwn, dtorDelegate ) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr( SCIAutomationDelegate obj ) {
      return  ( obj != null ) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
    }

    public override System.IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIAutomationDelegate() {
       MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

  /// <summary>
  /// When a subclass of SCIAutomationDelegateSwigBase does not override this, calls end up here and
  /// go to the native implementation.
  /// </summary>
  public virtual void initializeFlutterAutomation() {
    sclibPINVOKE.SCIAutomationDelegate_initializeFlutterAutomation( swigCPtr );
  }

  public virtual void hhidUpdated() {
    sclibPINVOKE.SCIAutomationDelegate_hhidUpdated( swigCPtr );
  }

}

}
