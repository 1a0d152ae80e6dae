using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard;
using Welratra.SCLib.Interop;
using System.Windows;
using Thread = System.Threading.Thread;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// Action that runs a single wizard; Wizard must be set before it runs.
    /// </summary>
    public class RunWizardAction : AbstractAction
    {
        /// <summary>
        /// Property id under which a wizard's canceled flag is stored; every writer and reader must
        /// use this same string.
        /// </summary>
        public const string WizardIsCanceledPropertyStringId = "wdcr_WizardIsCanceled";

        public SCRunWizardActionType WizardType { get; set; }

        // Wizard to run, must not be null (SCAction will set this)
        public SCIWizard Wizard { get; set; }
    }
}
