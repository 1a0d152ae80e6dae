/*
 * Wraps a native settings-property object so managed code can read its value; the handle kept here
 * goes to each native call, and the finalizer passes cleanup to the base class.
 */
namespace Welratra.SCLib.Interop
{

using System;
using System.Runtime.InteropServices;

public class SCILinkSettingsProperty : SCISettingsProperty {
  private HandleRef swigCPtr;

  internal SCILinkSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCILinkSettingsProperty)) {
  }

  /// <summary>
  /// The base class receives the pointer as converted by SCILinkSettingsProperty_SWIGUpcast, while
  /// swigCPtr keeps the unconverted one used by getValue and getNativeCPtr.
  /// </summary>
  internal SCILinkSettingsProperty(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILinkSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILinkSettingsProperty obj) {
    if (obj != null) {
        return obj.swigCPtr;
    }
    else {
        return new HandleRef(null, IntPtr.Zero);
    }
  }

  public override IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  ~SCILinkSettingsProperty() 
  {
        MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed(){
    base.MarkObjectToBeFreed();
  }

  public virtual string getValue() {
    return sclibPINVOKE.SCILinkSettingsProperty_getValue(swigCPtr);
  }

}

}
