/*
 * Holds the data for an action that runs a wizard: the kind of wizard, the wizard object, and the
 * string id of the property that marks a wizard as canceled.
 */
using System.Windows;
using Welratra.Controller.Desktop.Common;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.Main.Services;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SThread;
using Welratra.Controller.Desktop.UIComponents;
using Welratra.Controller.Desktop.UIComponents.ErrorReporting;
using Welratra.Controller.Desktop.UserData;
using Welratra.Controller.Desktop.Utility;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    public class RunWizardAction : AbstractAction
    {
        /// <summary>
        /// Being a const, this value is copied at compile time into any code that reads it.
        /// </summary>
        public const string WizardIsCanceledPropertyStringId = "wdcr_WizardIsCanceled";

        public SCRunWizardActionType WizardType { get; set; }

        public SCIWizard Wizard { get; set; }
    }
}
