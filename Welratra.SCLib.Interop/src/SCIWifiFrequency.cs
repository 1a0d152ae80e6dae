/*
 * Lists Wi-Fi frequency bands by member order, with unknown at 0.
 */
namespace Welratra.SCLib.Interop {

public enum SCIWifiFrequency {
  WIFI_UnknownFreq,
  WIFI_2_4,
  WIFI_5
}

}
