/*
 * Wraps a native prerequisite listener; with only internal constructors, instances come from
 * native pointers, such as the one wrapped in SCIAbilityManagerDelegateSwigBase's
 * listenForPrereqChanges callback.
 */
using System;

namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIPrerequisiteListener : SCIObj {
  private HandleRef swigCPtr;

  internal SCIPrerequisiteListener(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPrerequisiteListener) {
  }

  internal SCIPrerequisiteListener(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPrerequisiteListener_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIPrerequisiteListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  ~SCIPrerequisiteListener() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Sends the prerequisite and ability as their underlying ints, prerequisite first.
  /// </summary>
  public virtual void prereqStateChanged(Prerequisite prerequisite, Ability ability) {
    sclibPINVOKE.SCIPrerequisiteListener_prereqStateChanged(swigCPtr, (int)prerequisite, (int)ability);
  }

}

}
