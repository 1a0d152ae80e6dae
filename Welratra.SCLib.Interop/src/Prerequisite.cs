/*
 * Names conditions: a default, Bluetooth or location service, or location permissions.
 */
namespace Welratra.SCLib.Interop {
public enum Prerequisite {
  PREREQUISITE_DEFAULT,
  SERVICE_BLUETOOTH,
  SERVICE_LOCATION,
  PERMISSIONS_LOCATION
}
}
