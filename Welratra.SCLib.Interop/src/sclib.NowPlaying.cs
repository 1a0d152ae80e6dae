using System;

namespace Welratra.SCLib.Interop {
// The now playing event the desktop program listens to for TV sound changes (night sound, speech
// enhancement), which neither copy of the interop holds.
public partial class sclib {
  public static readonly string SCINOWPLAYING_ONTVEQUALIZATIONCHANGED_EVENT = "SCINowPlaying:ONTVEQUALIZATIONCHANGED_EVENT";
}

}
