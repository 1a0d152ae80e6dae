using System;

namespace Welratra.SCLib.Interop {

/// <summary>
/// Ids of the transport's error logs, read through SCINowPlayingTransport.getErrorString. The
/// desktop program names this set; neither copy of the interop holds it.
/// </summary>
public static class SCIXMLResult {
  /// <summary>
  /// The play controller's log: it tells why a play could not connect.
  /// </summary>
  public const int eTransportLogPlayController = 1;
}

}
