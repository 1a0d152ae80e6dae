using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// The soundbar wizard's page that asks whether to add surrounds; ShowOr shows the separator
    /// between the two choices.
    /// </summary>
    public class SoundbarWizardAddSurroundsPageItem : WizardTwoInputSVGPageItem
    {
        private bool showOr;

        public SoundbarWizardAddSurroundsPageItem(SCISoundbarWizard wizard)
            : base(wizard)
        {
        }

        public bool ShowOr
        {
            get { return showOr; }
            set { if (showOr != value) { showOr = value; OnPropertyChanged("ShowOr"); } }
        }
    }
}
