/*
 * Outcome of getting an upgrade URL: success, no URL, or unparseable.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public enum UpgradeUrlResult
    {
        Success = 0,
        NoUrl,
        CouldNotParse
    }
}
