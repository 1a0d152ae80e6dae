using System;

namespace Welratra.SCLib.Interop {
// Action names the desktop program uses that neither copy of the interop holds: the property
// under which an action that runs an operation hands the operation's result code back.
public partial class sclib {
  public static readonly string SCACTN_INTPROP_OP_RESULT_CODE = "SCACTN_INTPROP_OP_RESULT_CODE";
}

}
