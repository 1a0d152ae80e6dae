/*
 * Eight key strings for the websocket and URL session callbacks are read by platform calls during
 * sclib's type initialization. After that they stay fixed for the process, and managed code and
 * the library share one spelling with no copy kept in managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
// Names the desktop program's library callbacks use that neither copy of the interop holds: the
// property names of the websocket and URL session delegates (WebsocketDelegate, UrlSessionProvider).
// The native library supplies them.
public partial class sclib {
  /// <summary>
  /// These initializers run in textual order within this part, one platform call each; all parts of
  /// sclib share one type initializer, so a failure at any of them leaves every sclib static
  /// unusable.
  /// </summary>
  public static readonly string SCI_WS_URL = sclibPINVOKE.SCI_WS_URL_get();
  public static readonly string SCI_WS_PROTOCOLS = sclibPINVOKE.SCI_WS_PROTOCOLS_get();
  public static readonly string SCI_WS_HEADERS = sclibPINVOKE.SCI_WS_HEADERS_get();
  public static readonly string SCI_WS_CONNECTION_TYPE = sclibPINVOKE.SCI_WS_CONNECTION_TYPE_get();
  public static readonly string URL_REQUEST_FINAL_URL = sclibPINVOKE.URL_REQUEST_FINAL_URL_get();
  public static readonly string URL_RESULT_BODY = sclibPINVOKE.URL_RESULT_BODY_get();
  public static readonly string URL_RESULT_HEADERS = sclibPINVOKE.URL_RESULT_HEADERS_get();
  public static readonly string URL_RESULT_HTTP_RESULT = sclibPINVOKE.URL_RESULT_HTTP_RESULT_get();
}

internal partial class sclibPINVOKE {
  /// <summary>
  /// With a string return marshaled as LPWStr, the marshaler copies the native UTF-16 text into a
  /// new managed string and then frees the native buffer with CoTaskMemFree, so the library has to
  /// allocate its result that way; the same holds for every getter below.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCI_WS_URL_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCI_WS_URL_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCI_WS_PROTOCOLS_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCI_WS_PROTOCOLS_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCI_WS_HEADERS_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCI_WS_HEADERS_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCI_WS_CONNECTION_TYPE_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCI_WS_CONNECTION_TYPE_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_URL_REQUEST_FINAL_URL_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string URL_REQUEST_FINAL_URL_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_URL_RESULT_BODY_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string URL_RESULT_BODY_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_URL_RESULT_HEADERS_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string URL_RESULT_HEADERS_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_URL_RESULT_HTTP_RESULT_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string URL_RESULT_HTTP_RESULT_get();
}

}
