using System.Linq;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// The setup wizard (a new household, adding players, subs and components). The states with a
    /// page of their own (choosing the component to configure, the dock's autoplay, a sub that
    /// could not be set up) get it; the others come from the engine's components. It runs before
    /// there is a household.
    /// </summary>
    public class SetupWizardViewModel : AbstractWizardViewModel<SCISetupWizard>
    {
        public SetupWizardViewModel(SCISetupWizard wizard)
            : base(new WizardComponentsEventSink<SCISetupWizard>(wizard))
        {
            CancelIsExit = true;
        }

        protected override void SwitchToState(int stateId, SCIWizard.StateTransitionType direction)
        {
            SCISetupWizard wizard = WizardEventSink.Sender;
            if (stateId == SCIWizard.STATE_COMPLETE)
            {
                Complete();
                return;
            }

            switch ((SCISetupWizard.SetupWizardState)stateId)
            {
                case SCISetupWizard.SetupWizardState.STATE_CHOOSE_CONFIGURE_DEVICE:
                    CurrentPage = new SetupWizardChooseConfigurePageItem(wizard);
                    return;
                case SCISetupWizard.SetupWizardState.STATE_SETUP_AUTOPLAY_CONFIGURE:
                    CurrentPage = new SetupWizardDockAutoPlayPageItem(wizard);
                    return;
                case SCISetupWizard.SetupWizardState.STATE_SETUP_SUB_FAILURE:
                    CurrentPage = new SetupWizardSubFailurePageItem(wizard);
                    return;
                case SCISetupWizard.SetupWizardState.STATE_REG_START:
                    CurrentPage = WithText(new SetupWizardRegistrationIntroPageItem(wizard, true));
                    return;
                case SCISetupWizard.SetupWizardState.STATE_REG_EMAIL_OPTIONS:
                    CurrentPage = WithText(new SetupWizardRegistrationEmailPageItem(wizard));
                    return;
                case SCISetupWizard.SetupWizardState.STATE_REG_USAGE_DATA_OPT_IN:
                    CurrentPage = WithText(new SetupWizardRegistrationUsageDataPageItem(wizard));
                    return;
                case SCISetupWizard.SetupWizardState.STATE_REG_COUNTRY_AND_POSTAL_CODE:
                    var preferences = new SetupWizardRegistrationPreferencesPageItem(wizard);
                    foreach (var region in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.SpecificCultures)
                        .Select(c => new System.Globalization.RegionInfo(c.Name))
                        .GroupBy(r => r.TwoLetterISORegionName).Select(g => g.First()).OrderBy(r => r.DisplayName))
                    {
                        preferences.Countries.Add(new Utilities.Collections.CountryItem(region.TwoLetterISORegionName, region.DisplayName));
                    }
                    CurrentPage = preferences;
                    return;
                case SCISetupWizard.SetupWizardState.STATE_SETUP_LANGUAGE_CHOICE_SUBWIZ:
                    // The language is chosen in the language wizard, nested in the wizard window;
                    // setup goes on when it is done.
                    if (Welratra.Controller.Desktop.Wizard.WizardWindow.OpenWizardWindow != null)
                    {
                        Welratra.Controller.Desktop.Wizard.WizardWindow.ShowWizard(new LanguageWizardViewModel(), null, Action);
                        return;
                    }
                    break;
            }

            CurrentPage = WizardComponentPageItem.fromSCIWizard(wizard, ResourceFinder);
        }

        /// <summary>
        /// A registration page takes the engine's title and text for the state.
        /// </summary>
        private SetupWizardPageItem WithText(SetupWizardPageItem page)
        {
            page.BodyTitle = WizardEventSink.Sender.getRecommendedTitle();
            page.BodyText = WizardEventSink.Sender.getRecommendedPresentationText(sclib.SC_STRID_PRESENTATION_BODY);
            return page;
        }

        /// <summary>
        /// Back from the nested language wizard: setup moves on from the language choice.
        /// </summary>
        public override void ResumeFromNestedWizard(AbstractWizardPageItem lastNestedPage)
        {
            base.ResumeFromNestedWizard(lastNestedPage);
            if (WizardEventSink.Sender.getState() == (int)SCISetupWizard.SetupWizardState.STATE_SETUP_LANGUAGE_CHOICE_SUBWIZ)
            {
                ForceMoveSubWizardNext();
            }
        }

        public override HouseholdState MinimumRequiredHouseholdState
        {
            get { return HouseholdState.NoEstablishedHousehold; }
        }

        public override bool CanRunWithoutNetwork
        {
            get { return false; }
        }
    }
}
