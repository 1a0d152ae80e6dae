/*
 * Tells the wizard which states have a sub-wizard supplied here, and builds one for each of the
 * three known state names, attached to the wizard window that is currently open.
 */
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard;

namespace Welratra.Controller.Desktop.SCLib
{
    public class CustomSubWizardCallback : SCLibCustomSubWizardCallback
    {
        public override bool hasCustomSubWizard(string stateName)
        {
            // This list must match the branches in createCustomSubWizard; any other state name
            // reports false.
            if (stateName == sclib.CUSTOM_SUB_WIZARD_LIBRARY_SETUP 
             || stateName == sclib.CUSTOM_SUB_WIZARD_SELF_UPDATE
             || stateName == sclib.CUSTOM_SUB_WIZARD_FIREWALL)
            {
                return true;
            }

            return false;
        }

        public override SCICustomSubWizard createCustomSubWizard(string stateName)
        {
            if (stateName == sclib.CUSTOM_SUB_WIZARD_LIBRARY_SETUP)
            {
                return new MusicLibrarySetupSubWizard(Wizard.WizardWindow.OpenWizardWindow);
            }

            if (stateName == sclib.CUSTOM_SUB_WIZARD_SELF_UPDATE)
            {
                return new SelfOnlineUpdateSubWizard(Wizard.WizardWindow.OpenWizardWindow);
            }

            if (stateName == sclib.CUSTOM_SUB_WIZARD_FIREWALL)
            {
                return new FirewallConfigurationSubWizard(Wizard.WizardWindow.OpenWizardWindow);
            }

            // Reached only for state names that hasCustomSubWizard rejects; otherwise each call
            // returns a new sub-wizard object.
            return null;
        }
    }
}
