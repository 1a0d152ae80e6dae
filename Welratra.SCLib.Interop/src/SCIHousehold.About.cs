using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

/// <summary>
/// The operation that gets the household's About text (SCIOpGetAboutWelratraString), which the
/// desktop program's About window runs through its AboutOperationWrapper; neither copy of the
/// interop holds its creator.
/// </summary>
public partial class SCIHousehold {
  public virtual SCIOpGetAboutWelratraString createGetAboutWelratraStringOp() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createGetAboutWelratraStringOp(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOpGetAboutWelratraString(cPtr, true);
  }
}

internal partial class sclibPINVOKE {
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIHousehold_createGetAboutWelratraStringOp")]
  public static extern IntPtr SCIHousehold_createGetAboutWelratraStringOp(HandleRef jarg1);
}

}
