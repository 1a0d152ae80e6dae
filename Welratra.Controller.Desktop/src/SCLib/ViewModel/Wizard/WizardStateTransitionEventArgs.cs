using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// The state a wizard entered, and the direction it moved to get there.
    /// </summary>
    public class WizardStateTransitionEventArgs : EventArgs
    {
        public int State { get; set; }
        public SCIWizard.StateTransitionType Direction { get; set; }
    }
}
