/*
 * Wraps a native network setup wizard derived from SCIWizard. Beyond pointer and lifetime
 * handling, it defines only the integer state codes for this wizard and adds no methods of its
 * own.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop
{
  public class SCIWelratraNetSetupWizard : SCIWizard {
    private HandleRef swigCPtr;

    internal SCIWelratraNetSetupWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIWelratraNetSetupWizard) {
    }

    internal SCIWelratraNetSetupWizard(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWelratraNetSetupWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCIWelratraNetSetupWizard obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCIWelratraNetSetupWizard() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    /// <summary>
    /// Explicit values run from -1 for unknown through 3, with the MAX member at 4, one past the
    /// last state. The codes stay fixed if members are reordered.
    /// </summary>
    public enum WelratraNetSetupWizardState {
      STATE_SONOSNETSETUP_UNKNOWN = -1,
      STATE_SONOSNETSETUP_INIT = 0,
      STATE_SONOSNETSETUP_COMPLETE = 1,
      STATE_SONOSNETSETUP_DETAILS = 2,
      STATE_SONOSNETSETUP_CHOOSEOPTION = 3,
      STATE_SONOSNETSETUP_MAX = 4
    }
  }
}
