/*
 * Binds a wizard checkbox either to a named boolean property or to an input selection on the
 * wizard, and keeps no local copy of the state. A non-empty PropertyKey selects the boolean
 * property. Otherwise Input is used: any nonzero index reads as checked, and writes store 1 or 0.
 */
using System.Windows;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    class WizardCheckboxComponent : WizardComponent
    {
        SCIWizard wizard;

        public WizardCheckboxComponent (SCIWizard wizard)
	    {
            this.wizard = wizard;
	    }
        public SCIWizard.WizInputSelection Input { get; set; }

        public string PropertyKey { get; set; }

        public bool IsChecked
        {
            get
            {
                if (!string.IsNullOrEmpty(PropertyKey))
                {
                    return wizard.getBoolProp(PropertyKey);
                }

                return wizard.getInputIndex(Input) != 0;
            }

            set
            {
                if (!string.IsNullOrEmpty(PropertyKey))
                {
                    wizard.setBoolProp(PropertyKey, value);
                }
                else
                {
                    wizard.selectInput(Input, (value ? 1 : 0));
                }
                // This is raised on every set, even when the value is unchanged.
                OnPropertyChanged("IsChecked");
            }
        }

        public string CheckBoxText { get; set; }
    }
}
