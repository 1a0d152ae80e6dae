/*
 * Base view model for a plain SCIWizard whose pages are built generically from the wizard's
 * current components, using this view model's ResourceFinder for strings.
 */
using System.Windows;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    public abstract class WizardComponentViewModel : AbstractWizardViewModel<SCIWizard>
    {
        public WizardComponentViewModel(WizardEventSink<SCIWizard> wizardEventSink)
            : base(wizardEventSink)
        {
        }

        protected WizardComponentPageItem createPageItemFromCurrentWizardComponents()
        {
            SCIWizard sciWizard = WizardEventSink.Sender;
            return WizardComponentPageItem.fromSCIWizard(sciWizard, ResourceFinder);
        }
    }
}
