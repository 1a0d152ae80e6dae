/*
 * Builds the stereo pair wizard's pages. For each state the engine enters, SwitchToState replaces
 * CurrentPage with a page built for that state, filled with text, the device type and candidate
 * devices taken from the engine at that moment. Completion is passed to Complete. States without a
 * case of their own get a page built from the engine's components through ResourceFinder.
 */
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// The stereo pair wizard: an explanation, the choice of the other player (its candidates come
    /// from the engine), pressing mute on it, then the pair is made. States without a page of their
    /// own come from the engine's components.
    /// </summary>
    public class StereoPairWizardViewModel : AbstractWizardViewModel<SCIStereoPairWizard>
    {
        public StereoPairWizardViewModel(SCIStereoPairWizard wizard)
            : base(new StereoPairWizardEventSink(wizard))
        {
        }

        /// <summary>
        /// Asks the engine for the string with this ID. The same title and body IDs are used on
        /// every page, so the text is whatever the engine returns when the page is built.
        /// </summary>
        private string Text(SCIStereoPairWizard.StereoPairWizStringID id)
        {
            return WizardEventSink.Sender.getRecommendedPresentationText((int)id);
        }

        protected override void SwitchToState(int stateId, SCIWizard.StateTransitionType direction)
        {
            SCIStereoPairWizard wizard = WizardEventSink.Sender;
            // This is checked before the cast, because completion is compared as a plain SCIWizard
            // state value rather than as one of the stereo pair states.
            if (stateId == SCIWizard.STATE_COMPLETE)
            {
                Complete();
                return;
            }

            switch ((SCIStereoPairWizard.StereoPairWizardState)stateId)
            {
                case SCIStereoPairWizard.StereoPairWizardState.STATE_STEREOPAIR_EXPLANATION:
                    CurrentPage = new StereoPairExplanationPageItem
                    {
                        BodyTitle = Text(SCIStereoPairWizard.StereoPairWizStringID.STPAIR_STRID_TITLE),
                        BodyText = Text(SCIStereoPairWizard.StereoPairWizStringID.STPAIR_STRID_BODY),
                        BodyTextLine2 = Text(SCIStereoPairWizard.StereoPairWizStringID.STPAIR_STRID_BODY_1),
                        DeviceImageResourceKey = wizard.getDeviceType(),
                        IsValid = true
                    };
                    break;
                case SCIStereoPairWizard.StereoPairWizardState.STATE_STEREOPAIR_SELECT_OTHER:
                    var select = new StereoPairSelectOtherPageItem(wizard)
                    {
                        BodyTitle = Text(SCIStereoPairWizard.StereoPairWizStringID.STPAIR_STRID_TITLE),
                        BodyText = Text(SCIStereoPairWizard.StereoPairWizStringID.STPAIR_STRID_BODY),
                        IsValid = true
                    };
                    // Wraps the engine's candidate list so it can be enumerated. Each device
                    // becomes a DeviceItem, in the engine's order.
                    foreach (SCIDevice device in new Collection<SCIDevice>(wizard.getCandidateDevices()))
                    {
                        select.Devices.Add(new DeviceItem(device));
                    }
                    // The engine's second device ID is preselected only when there is at least one
                    // candidate to select.
                    if (select.Devices.Count > 0)
                    {
                        select.SetCurrentSelectedDevice(wizard.getSecondDeviceID());
                    }
                    CurrentPage = select;
                    break;
                case SCIStereoPairWizard.StereoPairWizardState.STATE_STEREOPAIR_PRESS_MUTE:
                    CurrentPage = new StereoPairPressMutePageItem
                    {
                        BodyTitle = Text(SCIStereoPairWizard.StereoPairWizStringID.STPAIR_STRID_TITLE),
                        BodyText = Text(SCIStereoPairWizard.StereoPairWizStringID.STPAIR_STRID_BODY),
                        DeviceImageResourceKey = wizard.getDeviceType(),
                        IsValid = true
                    };
                    break;
                case SCIStereoPairWizard.StereoPairWizardState.STATE_STEREOPAIR_CREATED:
                    CurrentPage = new StereoPairDonePageItem
                    {
                        BodyTitle = Text(SCIStereoPairWizard.StereoPairWizStringID.STPAIR_STRID_TITLE),
                        BodyText = Text(SCIStereoPairWizard.StereoPairWizStringID.STPAIR_STRID_BODY),
                        DeviceImageResourceKey = wizard.getDeviceType(),
                        IsValid = true
                    };
                    break;
                default:
                    // Any state not named above gets a generic page built from the wizard's
                    // components.
                    CurrentPage = WizardComponentPageItem.fromSCIWizard(wizard, ResourceFinder);
                    break;
            }
        }

        /// <summary>
        /// NoEstablishedHousehold is the lowest household state this wizard accepts.
        /// CanRunWithoutNetwork below reports that it needs a network.
        /// </summary>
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
