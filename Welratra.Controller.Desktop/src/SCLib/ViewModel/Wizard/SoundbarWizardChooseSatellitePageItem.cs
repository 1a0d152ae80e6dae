using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// The soundbar wizard's page that asks which side a satellite stands on: the first input for
    /// the left, the second for the right.
    /// </summary>
    public class SoundbarWizardChooseSatellitePageItem : WizardTwoInputPageItem
    {
        public SoundbarWizardChooseSatellitePageItem(SCISoundbarWizard wizard)
            : base(wizard)
        {
        }
    }
}
