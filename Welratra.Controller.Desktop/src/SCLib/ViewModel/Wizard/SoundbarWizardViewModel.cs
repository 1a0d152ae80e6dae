/*
 * Turns the states of a soundbar setup wizard into page items for the desktop wizard UI. The
 * constructor wraps the wizard in a SoundbarWizardEventSink and hands it to the base class, and
 * every later step reads the wizard back through WizardEventSink.Sender. SwitchToState receives a
 * state id. It first defers to a generic page built from the wizard's own components; otherwise it
 * picks a builder method by state and assigns the result to CurrentPage. Each builder creates a
 * page item and fills its title, body, instructions and choice labels from
 * getRecommendedPresentationText, keyed by SoundbarWizStringID values cast to int. Most builders
 * mark the page valid, and some also derive an image key from the soundbar model and from which
 * speakers are attached.
 */
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic;
using Welratra.Controller.Desktop.Wizard;
using Welratra.SCLib.Interop;
using System;



namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// Wizard view model specialised for SCISoundbarWizard. It supplies the state-to-page mapping
    /// and the page builders, and overrides a few base properties that describe when the wizard may
    /// run.
    /// </summary>
    public class SoundbarWizardViewModel : AbstractWizardViewModel<SCISoundbarWizard>
    {
        private const int connectionTimeout = 120;

        /// <summary>
        /// The wizard is not stored here directly. It lives inside the event sink held by the base
        /// class, so the code below always reaches it as WizardEventSink.Sender.
        /// </summary>
        public SoundbarWizardViewModel(SCISoundbarWizard wizard) : base(new SoundbarWizardEventSink(wizard))
        {
            // String concatenation runs left to right and turns each int into text, so this yields
            // "0:2:0". The field below holds that text.
            timeoutDurationString = "0:" + 2 + ":" + 0;
        }

        string timeoutDurationString;

        /// <summary>
        /// Builds and shows the page for the state just entered. The direction of the transition is
        /// accepted but not used in choosing the page. Every branch either assigns CurrentPage or
        /// calls Complete.
        /// </summary>
        protected override void SwitchToState(int stateId, SCIWizard.StateTransitionType direction)
        {
            // A wizard that supplies its own component list for the current state wins over every
            // case below, including STATE_DONE. In that case Complete is not called and the
            // generic component page is shown instead.
            if (WizardEventSink.Sender.getWizardComponentsForCurrentState() != null)
            {
                CurrentPage = WizardComponentPageItem.fromSCIWizard(WizardEventSink.Sender, ResourceFinder);
                return;
            }

            // States not listed here fall through to the default plain text page. Several states
            // share one builder, and a flag or the state id tells the builder how to vary the
            // page.
            switch (stateId)
            {
                // Finishing the wizard assigns no new page, so CurrentPage keeps whatever was
                // shown last.
                case SCISoundbarWizard.STATE__STATE_DONE:
                    Complete();
                    break;
                // With no image name, the overload below passes an empty key, and the configure
                // page hides its image.
                case SCISoundbarWizard.STATE__STATE_CONFIGURE_SUB:
                    CurrentPage = CreateSubConfigurePage(WizardEventSink.Sender);
                    break;
                // Both the "try another sub after a failed test" state and the sub-only configure
                // state show the same configure page, with the sub-only image made visible.
                case SCISoundbarWizard.STATE__STATE_PTADD_TEST_SUB_FAILED_CONTINUE_WITH_ANOTHER_SUB:
                case SCISoundbarWizard.STATE__STATE_CONFIGURE_SUB_TEST_SUB_ONLY:
                    CurrentPage = CreateSubConfigurePage(WizardEventSink.Sender, "wiz_device_sub_only");
                    break;
                // Image page with up to four optional body lines. Only non-empty texts are copied
                // onto it.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CHOOSE_SUB_SUB_SPEAKER:
                    CurrentPage = CreateWizardSVGPage(WizardEventSink.Sender, "wiz_connect_sub");
                    break;
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CHOOSE_SUB_WAITING_FOR_SUB:
                    CurrentPage = CreateSubWaitingPage(WizardEventSink.Sender);
                    break;
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_WAITING_FOR_SATELLITES:
                    CurrentPage = CreateSurroundWaitingPage(WizardEventSink.Sender);
                    break;
                // All three router-timeout outcomes reuse one yes/no page. The wizard supplies the
                // texts that differ between them.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_TEST_SATELLITES_SUCCESS_TIMEOUTROUTER_NO:
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_TEST_SATELLITES_SUCCESS_TIMEOUTROUTER_YES:
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_TEST_SATELLITES_SUCCESS_TIMEOUTROUTER_CHOOSE:
                    CurrentPage = CreateTwoInputPage(WizardEventSink.Sender);
                    break;

                // showOr is true only here, so this is the one surround-choice page that shows the
                // "or" separator.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CHOOSE_SURROUNDS:
                    CurrentPage = CreateAddSurroundsImagePage(WizardEventSink.Sender, "wiz_surrounds_select", true);
                    break;
                // Picks a model token for the image key. The tokens used here ("play3", "play1",
                // "zps6") are separate from the ones StringForDeviceModel returns.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_SELECT_JUST_SUBS:    

                    // "play3" covers every model other than DM_ZPS1 and DM_ZPS6.
                    // getSoundbarSurroundSetup is queried once for each check.
                    var model = "play3";

                    if (WizardEventSink.Sender.getSoundbarSurroundSetup() == SCIDevice.DeviceModel.DM_ZPS1)
                    {
                        model = "play1";
                    }
                    if (WizardEventSink.Sender.getSoundbarSurroundSetup() == SCIDevice.DeviceModel.DM_ZPS6)
                    {
                        model = "zps6";
                    }

                    // For example, a DM_ZPS1 setup gives the key "wiz_device_play1_only", and any
                    // unlisted model gives "wiz_device_play3_only".
                    CurrentPage = CreateAddSurroundsImagePage(WizardEventSink.Sender, String.Format("wiz_device_{0}_only", model), false);
                    break;
                case SCISoundbarWizard.STATE__STATE_SPEAKER_OK:
                    CurrentPage = CreateSpeakerCheckPage(WizardEventSink.Sender);
                    break;
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CALIBRATE_PHASE:
                    CurrentPage = CreateSubCalibratePhasePage(WizardEventSink.Sender);
                    break;
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CALIBRATE_LEVEL:
                    CurrentPage = CreateSubCalibrateLevelPage(WizardEventSink.Sender);
                    break;
                // The remote setup page is built with isDone false both while waiting for the
                // remote and after it has been added. Only the add-success state passes true.
                case SCISoundbarWizard.STATE__STATE_DONE_WITH_REMOTE_ADDED:
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_WAIT_FOR_REMOTE:
                    CurrentPage = CreateRemoteSetupPage(WizardEventSink.Sender, false);
                    break;
                case SCISoundbarWizard.STATE__STATE_DONE_WITH_REMOTE_ADD_SUCCESS:
                    CurrentPage = CreateRemoteSetupPage(WizardEventSink.Sender, true);
                    break;
                // A remote timeout gets its own page type with three body lines instead of the
                // remote setup page.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_REMOTE_TIMEOUT:
                    CurrentPage = CreateRemoteTimeoutPage(WizardEventSink.Sender);
                    break;

                // Asks how far the satellites are. The page starts with the closest distance
                // preselected.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_TEST_SATELLITES:
                    CurrentPage = CreateSurroundCalibrationPage(WizardEventSink.Sender);
                    break;
                // These three states share one builder. It receives the state id so it can pick a
                // different image key for each of them.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CHOOSE_SUB_ONLY_OR_BOTH_DONE:
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CHOOSE_LEFT_OR_RIGHT:
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CHOOSE_LEFT_OR_RIGHT_DONE:
                    CurrentPage = CreateSoundbarSingleImagePage(WizardEventSink.Sender, stateId);
                    break;
                // Calibration and test completion states also pass their id, so the image varies
                // with the state and with which components are attached.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CHOOSE_LEFT_OR_RIGHT_DONE_CALIBRATE:
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_TEST_CALIBRATION_DONE:
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_TEST_DONE:
                    CurrentPage = CreateCalibrationImagePage(WizardEventSink.Sender, stateId);
                    break;
                // Lets the user choose which side a satellite goes on. The page text comes
                // entirely from the wizard.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CHOOSE_SUB_CHOOSE_SIDE:
                    CurrentPage = CreateSatelliteChooseSidePage(WizardEventSink.Sender);
                    break;
                // Connection, failure and old-playbar notice states open with the busy indicator
                // on.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CONNECTING_SURROUNDS:
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CONNECTING:
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_TEST_SATELLITES_FAILURE:
                case SCISoundbarWizard.STATE__STATE_FINAL_NOTIFY_OF_OLD_PLAYBAR:
                    CurrentPage = CreateBusyablePage(WizardEventSink.Sender, true);
                    break;
                // The disconnect-and-try-again state reuses the busyable page but starts with the
                // busy indicator off.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_TEST_SATELLITES_DISCONNECT_TRY_AGAIN:
                    CurrentPage = CreateBusyablePage(WizardEventSink.Sender, false);
                    break;
                case SCISoundbarWizard.STATE__STATE_PLAYBAR_NAG:
                    CurrentPage = CreateSoundbarNagPage(WizardEventSink.Sender);
                    break;
                // The same TV-connect page type serves the calibration test, with isDone false,
                // and the final success state, with isDone true.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_TEST_CALIBRATION:
                    CurrentPage = CreateTVConnectPage(WizardEventSink.Sender, false);
                    break;
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_FINAL_SUCCESS:
                    CurrentPage = CreateTVConnectPage(WizardEventSink.Sender, true);
                    break;
                // A model mismatch shows a two-choice page with a generic error image placed after
                // the title.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_ERROR_NOT_SAME_MODEL:
                    CurrentPage = CreateTwoInputSVGImagePage(WizardEventSink.Sender, "wiz_error_generic", ImagePlacement.AfterTitle);
                    break;
                // Any unmapped state still gets a page, built purely from whichever texts the
                // wizard returns.
                default:
                    CurrentPage = CreateTextPage(WizardEventSink.Sender);
                    break;
            }
        }

        /// <summary>
        /// Page for choosing the satellite distance. The three choice labels come from INPUT_1,
        /// INPUT_2 and INPUT_3, in the order less than 2, between 2 and 10, and greater than 10.
        /// </summary>
        private AbstractWizardPageItem CreateSurroundCalibrationPage(SCISoundbarWizard soundbarWizard)
        {
            var page = new SoundbarWizardSatelliteCalibrationPageItem(soundbarWizard);
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);
            // Preselects the closest distance, so the page opens with a valid choice and IsValid
            // can be set to true right away.
            page.Distance = SCISoundbarWizard.SoundbarDistance.SOUNDBAR_DISTANCE_CLOSE;
            page.ChooseLessThan2 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_1);
            page.ChooseBetween2And10 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_2);
            page.ChooseGreaterThan10 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_3);
            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// Builds a try-again-or-skip page. INPUT_1 labels the retry choice and INPUT_2 the skip
        /// choice. SwitchToState does not map any state to this builder.
        /// </summary>
        private AbstractWizardPageItem CreateSurroundTryAgainPage(SCISoundbarWizard soundbarWizard)
        {
            var page = new SoundbarWizardSatelliteTryAgainPageItem(soundbarWizard);

            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.ChooseTryAgain = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_1);
            page.ChooseSkip = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_2);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);
            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// Maps the soundbar model to the short token used inside surround and sub image keys:
        /// DM_ZPS3 gives "p3", DM_ZPS6 gives "encore", and every other model gives "p1".
        /// </summary>
        private String StringForDeviceModel(SCIDevice.DeviceModel model)
        {
            switch (model)
            {
                case SCIDevice.DeviceModel.DM_ZPS3:
                    return "p3";
                case SCIDevice.DeviceModel.DM_ZPS6:
                    return "encore";
                case SCIDevice.DeviceModel.DM_ZPS1:
                case SCIDevice.DeviceModel.DM_ZP120:
                // DM_ZPS1, DM_ZP120 and any unlisted model all fall through to "p1".
                default:
                    return "p1";
            }
        }

        /// <summary>
        /// Builds an image page for the surround and sub choice states. The image key is composed
        /// from the state id, the side currently being attached, the sides already attached,
        /// whether a sub is present, and the model token.
        /// </summary>
        private SetupWizardSVGPageItem CreateSoundbarSingleImagePage(SCISoundbarWizard soundbarWizard, int stateID)
        {
            var page = new SetupWizardSVGPageItem();
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText1 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);

            // The model token is used only in keys formatted with {0}. Keys such as
            // "wiz_surround_left_setup" or "wiz_sub_done" have no model part.
            var soundbarModel = StringForDeviceModel(soundbarWizard.getSoundbarSurroundSetup());
            var imageName = "";

            // currentlyAttaching names the single component being set up right now, so at most one
            // of these two flags is true. isComponentAttached reports components that have already
            // been added.
            bool isLeftAttached = soundbarWizard.currentlyAttaching() == SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_LEFT_SURROUND;
            bool isRightAttached = soundbarWizard.currentlyAttaching() == SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_RIGHT_SURROUND;
            bool isLeftAdded = soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_LEFT_SURROUND);
            bool isRightAdded = soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_RIGHT_SURROUND);
            bool isSubAdded = soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_SUB);

            // For any state id not listed here, imageName stays empty and the page is shown with
            // an empty image key.
            switch (stateID)
            {
                // Example: left being attached, right already added, model DM_ZPS6, no sub. The
                // key becomes "wiz_surround_encore_left_add" and then
                // "wiz_surround_encore_left_add_ns".
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CHOOSE_LEFT_OR_RIGHT:
                    if (isLeftAttached)
                    {
                        if (isRightAdded)
                        {
                            imageName = String.Format("wiz_surround_{0}_left_add", soundbarModel);
                        }
                        else
                        {
                            imageName = "wiz_surround_left_setup";
                        }
                    }
                    else if (isRightAttached)
                    {
                        if (isLeftAdded)
                        {
                            imageName = String.Format("wiz_surround_{0}_right_setup", soundbarModel);
                        }
                        else
                        {
                            imageName = "wiz_surround_add";
                        }
                    }

                    // Appends "_ns" when no sub is attached. If neither side is being attached,
                    // imageName is still empty at this point, so the key is just "" or "_ns".
                    imageName += isSubAdded ? "" : "_ns";
                    break;
                // Same structure as the case above, but every branch uses a model-specific "_done"
                // key. For example, right being attached with left already added on DM_ZPS3 gives
                // "wiz_surround_p3_right_done", plus "_ns" if there is no sub.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CHOOSE_LEFT_OR_RIGHT_DONE:
                    if (isLeftAttached)
                    {
                        if (isRightAdded)
                        {
                            imageName = String.Format("wiz_surround_{0}_left_add_done", soundbarModel);
                        }
                        else
                        {
                            imageName = String.Format("wiz_surround_{0}_left_done", soundbarModel);
                        }
                    }
                    else if (isRightAttached)
                    {
                        if (isLeftAdded)
                        {
                            imageName = String.Format("wiz_surround_{0}_right_done", soundbarModel);
                        }
                        else
                        {
                            imageName = String.Format("wiz_surround_{0}_right_only_done", soundbarModel);
                        }
                    }

                    imageName += isSubAdded ? "" : "_ns";
                    break;
                // Chooses by which surrounds are already present, with no "_ns" suffix. Neither
                // side gives "wiz_sub_done", left only gives "wiz_sub_done_{model}_left", right
                // only gives "wiz_sub_done_{model}_right", and both sides give
                // "wiz_sub_done_{model}".
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CHOOSE_SUB_ONLY_OR_BOTH_DONE:
                    if (!isLeftAdded && !isRightAdded)
                    {
                        imageName = "wiz_sub_done";
                    }
                    else if (isLeftAdded && !isRightAdded )
                    {
                        imageName = String.Format("wiz_sub_done_{0}_left", soundbarModel);
                    }
                    else if (isRightAdded && !isLeftAdded)
                    {
                        imageName = String.Format("wiz_sub_done_{0}_right", soundbarModel);
                    }
                    else
                    {
                        imageName = String.Format("wiz_sub_done_{0}", soundbarModel);
                    }
                    break;
            }

            page.ImageKey = imageName;
            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// Builds the image page for the calibration and test completion states. The image key
        /// depends on the state and on which components are attached.
        /// </summary>
        private SetupWizardSVGPageItem CreateCalibrationImagePage(SCISoundbarWizard soundbarWizard, int stateID)
        {
            var page = new SetupWizardSVGPageItem();
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText1 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);

            var soundbarModel = StringForDeviceModel(soundbarWizard.getSoundbarSurroundSetup());
            var imageName = "";

            // Going by the components queried, isSubAdded holds the left-surround flag,
            // isSatelliteAdded holds the right-surround flag, and isSoundbarConfigured holds the
            // sub flag.
            bool isSubAdded = soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_LEFT_SURROUND);
            bool isSatelliteAdded = soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_RIGHT_SURROUND);
            bool isSoundbarConfigured = soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_SUB);

            switch (stateID)
            {
                // With both surrounds attached, the key includes the model and an optional "_sub".
                // For example, DM_ZPS3 with a sub gives "wiz_surrounds_p3_sub_done", and DM_ZPS6
                // without a sub gives "wiz_surrounds_encore_done".
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_CHOOSE_LEFT_OR_RIGHT_DONE_CALIBRATE:
                {
                    var subSuffix = isSoundbarConfigured ? "_sub" : "";
                    if (isSubAdded && isSatelliteAdded)
                    {
                        imageName = String.Format("wiz_surrounds_{0}{1}_done", soundbarModel, subSuffix);
                    }
                    else
                    {
                        // When either surround is missing, this fixed key is used whether or not a
                        // sub is attached.
                        imageName = "wiz_surrounds_none_sub_done";
                    }
                }
                break;
                // These two completion states pick between a sub and a no-sub image, using the sub
                // flag only.
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_TEST_CALIBRATION_DONE:
                    imageName = isSoundbarConfigured ? "wiz_setup_central_sub" : "wiz_setup_central";
                break;
                case SCISoundbarWizard.STATE__STATE_SETUP_SOUNDBAR_TEST_DONE:
                    imageName = isSoundbarConfigured ? "wiz_setup_audio_complete_sub" : "wiz_setup_audio_complete";
                break;
            }

            page.ImageKey = imageName;
            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// Builds a yes/no page that shows a caller-given image. The caller's showOr flag decides
        /// whether the "or" separator appears between the two choices.
        /// </summary>
        private SoundbarWizardAddSurroundsPageItem CreateAddSurroundsImagePage(SCISoundbarWizard soundbarWizard, String imageName, bool showOr)
        {
            var page = new SoundbarWizardAddSurroundsPageItem(soundbarWizard);
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.ImageKey = imageName;
            page.ChooseYes = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_1);
            page.ChooseNo = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_2);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);
            page.ShowOr = showOr;
            page.IsValid = true;
            return page;       

        }

        /// <summary>
        /// Builds an SVG page with a title, up to four body lines, instructions and a caller-chosen
        /// image key.
        /// </summary>
        private SetupWizardSVGPageItem CreateWizardSVGPage(SCISoundbarWizard soundbarWizard, String imageName)
        {
            var page = new SetupWizardSVGPageItem();
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int) SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);

            String body1 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_1);
            // A null or empty text leaves that body line unassigned, so the page shows only the
            // lines the wizard provides for this state.
            if (!String.IsNullOrEmpty(body1))
            {
                page.BodyText1 = body1;
            }

            String body2 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_2);
            if (!String.IsNullOrEmpty(body2))
            {
                page.BodyText2 = body2;
            }

            String body3 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_3);
            if (!String.IsNullOrEmpty(body3))
            {
                page.BodyText3 = body3;
            }

            String body4 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_4);
            if (!String.IsNullOrEmpty(body4))
            {
                page.BodyText4 = body4;
            }

            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);

            page.ImageKey = imageName;

            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// Builds a two-choice page with an image whose position the caller sets. Body lines BODY_1
        /// to BODY_4 are copied only when non-empty. Unlike the other builders, it assigns neither
        /// WizardInstructions nor IsValid.
        /// </summary>
        private WizardTwoInputSVGPageItem CreateTwoInputSVGImagePage(SCISoundbarWizard soundbarWizard, String imageName, ImagePlacement imagePlacement)
        {
            var page = new WizardTwoInputSVGPageItem(soundbarWizard);
            page.ImageKey = imageName;
            page.ImagePlacement = imagePlacement;

            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);

            String body1 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_1);
            if (!String.IsNullOrEmpty(body1))
            {
                // The first body line goes into BodyText, not BodyText1, because this page type
                // names its first line that way.
                page.BodyText = body1;
            }

            String body2 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_2);
            if (!String.IsNullOrEmpty(body2))
            {
                page.BodyText2 = body2;
            }

            String body3 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_3);
            if (!String.IsNullOrEmpty(body3))
            {
                page.BodyText3 = body3;
            }

            String body4 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_4);
            if (!String.IsNullOrEmpty(body4))
            {
                page.BodyText4 = body4;
            }

            // INPUT_1 and INPUT_2 become the yes and no labels, in the same order as the other
            // two-choice builders.
            page.ChooseYes = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_1);
            page.ChooseNo = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_2);

            return page;
        }

        /// <summary>
        /// Builds the side-choice page for satellites. The page item receives the wizard itself, as
        /// other interactive pages do here.
        /// </summary>
        private AbstractWizardPageItem CreateSatelliteChooseSidePage(SCISoundbarWizard soundbarWizard)
        {
            var page = new SoundbarWizardChooseSatellitePageItem(soundbarWizard);
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);
            page.IsValid = true;
            return page;
        }
        
        /// <summary>
        /// Waiting page shown while satellites are being connected. It shares its page type with
        /// the sub waiting page, and the two differ only in which button is made visible.
        /// </summary>
        private SoundbarAddSatelliteWaitingPageItem CreateSurroundWaitingPage(SCISoundbarWizard soundbarWizard)
        {
            var page = new SoundbarAddSatelliteWaitingPageItem();
            
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText1 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);

            // Only the surround button is turned on here. The sub waiting page turns on the sub
            // button instead.
            page.IsSurroundButtonVisible = true;
            page.IsValid = true;
            
            return page;
        }

        /// <summary>
        /// Convenience overload. Passing an empty image name hides the image on the configure page.
        /// </summary>
        private SoundbarWizardConfigureSubPageItem CreateSubConfigurePage(SCISoundbarWizard soundbarWizard)
        {
            return CreateSubConfigurePage(soundbarWizard, "");
        }

        private SoundbarWizardConfigureSubPageItem CreateSubConfigurePage(SCISoundbarWizard soundbarWizard, String imageName)
        {
            // Visibility is derived only from whether a name was given. Any non-empty key, valid
            // or not, makes the image visible.
            bool isVisible = imageName != "";
            var page = new SoundbarWizardConfigureSubPageItem(soundbarWizard);
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.ImageKey = imageName;
            page.ImageVisible = isVisible;
            // INPUT_1 labels the choice to configure the sub and INPUT_2 labels the choice to skip
            // it.
            page.ChooseConfigureSub = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_1);
            page.ChooseSkipConfigureSub = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_2);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);
            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// Generic yes/no page used for the three router-timeout states. The labels come from
        /// INPUT_1 and INPUT_2.
        /// </summary>
        private WizardTwoInputPageItem CreateTwoInputPage(SCISoundbarWizard soundbarWizard)
        {
            var page = new WizardTwoInputPageItem(soundbarWizard);
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.ChooseYes = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_1);
            page.ChooseNo = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_2);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);
            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// Builds the speaker check page. INPUT_1 labels the answer that the speakers are disabled
        /// and INPUT_2 the answer that they are not.
        /// </summary>
        private SoundbarWizardSpeakerCheckPageItem CreateSpeakerCheckPage(SCISoundbarWizard soundbarWizard)
        {
            var page = new SoundbarWizardSpeakerCheckPageItem(soundbarWizard);
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.ChooseSpeakersDisabled = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_1);
            page.ChooseSpeakersNotDisabled = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_2);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);
            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// Builds the remote setup page. isDone is passed straight to the page item, and
        /// SwitchToState sets it true only for the add-success state.
        /// </summary>
        private SoundbarWizardRemoteSetupPageItem CreateRemoteSetupPage(SCISoundbarWizard soundbarWizard, bool isDone)
        {
            var page = new SoundbarWizardRemoteSetupPageItem(soundbarWizard, isDone);
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);
            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// Unlike the guarded builders, this one assigns BODY_1 to BODY_3 whatever the wizard
        /// returns, empty text included.
        /// </summary>
        private SoundbarWizardRemoteTimeoutPageItem CreateRemoteTimeoutPage(SCISoundbarWizard soundbarWizard)
        {
            var page = new SoundbarWizardRemoteTimeoutPageItem();
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText1 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_1);
            page.BodyText2 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_2);
            page.BodyText3 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_3);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);
            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// Sub waiting page. It uses the same page type as the surround waiting page but turns on
        /// the sub button.
        /// </summary>
        private SoundbarAddSatelliteWaitingPageItem CreateSubWaitingPage(SCISoundbarWizard soundbarWizard)
        {
            var page = new SoundbarAddSatelliteWaitingPageItem();
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText1 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);
            page.IsSubButtonVisible = true;
            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// Builds the phase calibration page with three answers: the two sounds are the same, A is
        /// louder, or B is louder. They come from INPUT_1, INPUT_2 and INPUT_3 in that order.
        /// </summary>
        private SoundbarWizardSubCalibratePhasePageItem CreateSubCalibratePhasePage(SCISoundbarWizard soundbarWizard)
        {
            var page = new SoundbarWizardSubCalibratePhasePageItem(soundbarWizard);
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);
            page.ChooseAreSame = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_1);
            page.ChooseIsALouder = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_2);
            page.ChooseIsBLouder = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_3);
            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// The level calibration page carries only title, body and instructions. Its controls come
        /// from the page item, which is given the wizard.
        /// </summary>
        private SoundbarWizardSubCalibrateLevelPageItem CreateSubCalibrateLevelPage(SCISoundbarWizard soundbarWizard)
        {
            var page = new SoundbarWizardSubCalibrateLevelPageItem(soundbarWizard);
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);
            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// Builds the nag page. Its body comes from BODY_1 rather than BODY, and its three answers
        /// (message shown, volume shown, nothing shown) come from INPUT_1 to INPUT_3.
        /// </summary>
        private SoundbarWizardNagPageItem CreateSoundbarNagPage(SCISoundbarWizard soundbarWizard)
        {
            var page = new SoundbarWizardNagPageItem(soundbarWizard);
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_1);
            page.ChooseMessageDisplayed = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_1);
            page.ChooseVolumeDisplayed = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_2);
            page.ChooseNothingDisplayed = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_INPUT_3);
            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// Builds the TV connect page. isDone separates the calibration test step (false) from the
        /// final success step (true). No instructions are set on this page.
        /// </summary>
        private SoundbarWizardTVConnectPageItem CreateTVConnectPage(SCISoundbarWizard soundbarWizard, bool isDone)
        {
            var page = new SoundbarWizardTVConnectPageItem(soundbarWizard, isDone);
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            page.BodyText = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);
            page.IsValid = true;
            return page;
        }

        /// <summary>
        /// Fallback page for unmapped states. It shows whatever title, body and instructions the
        /// wizard returns and skips the empty ones.
        /// </summary>
        private FourLineTextAndTitlePageItem CreateTextPage(SCISoundbarWizard soundbarWizard)
        {
            var page = new FourLineTextAndTitlePageItem();
            // Validity does not depend on content, so even a page with no texts at all is valid.
            page.IsValid = true;
            
            String title = soundbarWizard.getRecommendedPresentationText((int) SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);
            if (!String.IsNullOrEmpty(title))
            {
                page.BodyTitle = title;
            }

            String body = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);

            // BODY takes precedence over the numbered lines. BODY_1 to BODY_4 are consulted only
            // when BODY is null or empty, and BODY_1 then fills the same first line.
            if (!String.IsNullOrEmpty(body))
            {
                page.BodyText1 = body;
            }
            else
            {
                String body1 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_1);
                if (!String.IsNullOrEmpty(body1))
                {
                    page.BodyText1 = body1;
                }

                String body2 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_2);
                if (!String.IsNullOrEmpty(body2))
                {
                    page.BodyText2 = body2;
                }

                String body3 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_3);
                if (!String.IsNullOrEmpty(body3))
                {
                    page.BodyText3 = body3;
                }

                String body4 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_4);
                if (!String.IsNullOrEmpty(body4))
                {
                    page.BodyText4 = body4;
                }
            }

            // Instructions are also copied only when non-empty, matching the guarded body lines.
            String instructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);
            if (!String.IsNullOrEmpty(instructions))
            {
                page.WizardInstructions = instructions;
            }

            return page;
        }

        /// <summary>
        /// Builds a text page with a busy indicator. The caller's initiallyBusy sets whether the
        /// indicator is showing when the page first appears.
        /// </summary>
        private BusyableBodyTextAndTitlePageItem CreateBusyablePage(SCISoundbarWizard soundbarWizard, bool initiallyBusy)
        {
            var page = new BusyableBodyTextAndTitlePageItem();
            page.BodyTitle = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_TITLE_1);

            String line1 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY);

            // Same precedence as the text page: BODY first, then BODY_1 to BODY_3 only when BODY
            // is empty. BODY_4 is never read here, and BODY_1 goes into BodyText.
            if (!String.IsNullOrEmpty(line1))
            {
                page.BodyText = line1;
            }
            else
            {
                String body1 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_1);
                if (!String.IsNullOrEmpty(body1))
                {
                    page.BodyText = body1;
                }

                String body2 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_2);
                if (!String.IsNullOrEmpty(body2))
                {
                    page.BodyText2 = body2;
                }

                String body3 = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_BODY_3);
                if (!String.IsNullOrEmpty(body3))
                {
                    page.BodyText3 = body3;
                }

            }

            page.WizardInstructions = soundbarWizard.getRecommendedPresentationText((int)SCISoundbarWizard.SoundbarWizStringID.SOUNDBAR_STRID_WIZARD_INSTRUCTIONS);
            // Set after the texts. true for the connecting and failure states, false for the
            // disconnect-and-try-again state.
            page.IsBusy = initiallyBusy;
            page.IsValid = true;
            return page;        
        }

        /// <summary>
        /// Adds nothing to the base behaviour and simply returns the base result.
        /// </summary>
        public override bool MoveNext()
        {
            return base.MoveNext();
        }

        /// <summary>
        /// The lowest household state this wizard accepts is reported as
        /// HouseholdState.Incompatible.
        /// </summary>
        public override HouseholdState MinimumRequiredHouseholdState
        {
            get
            {
                return HouseholdState.Incompatible;
            }
        }

        /// <summary>
        /// This wizard reports that it cannot run without a network.
        /// </summary>
        public override bool CanRunWithoutNetwork
        {
            get
            {
                return false;
            }
        }
    }
}
