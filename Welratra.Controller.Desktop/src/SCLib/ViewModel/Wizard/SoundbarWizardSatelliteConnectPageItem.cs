/*
 * Builds the page that asks the user to connect a soundbar satellite, reading the soundbar wizard
 * once in the constructor. It sets at most one of four visibility flags, based on the component
 * currently being attached and on what is already attached. It also composes an image resource key
 * suffix from the attached surrounds, the sub and the surround setup model. The flags are
 * auto-properties without notification, so the constructor announces them explicitly at its end.
 */
using System;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.SCLib.Interop;
    public class SoundbarWizardSatelliteConnectPageItem : BodyTextAndTitlePageItem
    {
        private SCISoundbarWizard soundbarWizard;

        public SoundbarWizardSatelliteConnectPageItem(SCISoundbarWizard soundbarWizard)
            : base()
        {
            this.LeftSetupIsVisible = false;
            this.RightSetupIsVisible = false;
            this.RightOnlySetupIsVisible = false;
            this.SubOnlyIsVisible = false;
            this.soundbarWizard = soundbarWizard;
            this.DeviceImageResourceKey = "";
            String noSubString = "";
            if (!this.soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_SUB))
            {
                noSubString = "_ns";
            }
            // When anything other than the sub is being attached, and no surround is attached, the
            // key is only "" or "_ns". Otherwise, a DM_ZP90 setup with no sub gives
            // "_ZonePlayer_S1_ns".
            if (this.soundbarWizard.currentlyAttaching() != SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_SUB)
            {
                if (!this.soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_LEFT_SURROUND) &&
                    !this.soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_RIGHT_SURROUND))
                {
                    this.DeviceImageResourceKey = noSubString;
                }
                else if (this.soundbarWizard.getSoundbarSurroundSetup() == SCIDevice.DeviceModel.DM_ZP90)
                {
                    this.DeviceImageResourceKey = "_ZonePlayer_S1" + noSubString;
                }
                else if (this.soundbarWizard.getSoundbarSurroundSetup() == SCIDevice.DeviceModel.DM_ZP120)
                {
                    this.DeviceImageResourceKey = "_ZonePlayer_S3" + noSubString;
                }
            }

            // Attaching left shows LeftSetup. Attaching right shows RightSetup if left is already
            // attached, and RightOnlySetup if not. Attaching the sub shows SubOnly. Any other
            // component leaves all four false.
            if (this.soundbarWizard.currentlyAttaching() == SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_LEFT_SURROUND)
            {
                this.LeftSetupIsVisible = true;
            }
            else if (this.soundbarWizard.currentlyAttaching() == SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_RIGHT_SURROUND)
            {
                if (this.soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_LEFT_SURROUND))
                {
                    this.RightSetupIsVisible = true;

                }
                else
                {
                    this.RightOnlySetupIsVisible = true;
                }
            }
            else if (this.soundbarWizard.currentlyAttaching() == SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_SUB)
            {
                this.SubOnlyIsVisible = true;
                String leftRightString = "";
                // Left is checked first, so with both surrounds attached the suffix is "_left".
                // For example, left attached on a DM_ZP120 setup gives "_left_ZonePlayer_S3";
                // other models keep the empty key.
                if (this.soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_LEFT_SURROUND))
                {
                    leftRightString = "_left";
                }
                else if (this.soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_RIGHT_SURROUND))
                {
                    leftRightString = "_right";
                }
                if (this.soundbarWizard.getSoundbarSurroundSetup() == SCIDevice.DeviceModel.DM_ZP90)
                {
                    this.DeviceImageResourceKey = leftRightString + "_ZonePlayer_S1";
                }
                else if (this.soundbarWizard.getSoundbarSurroundSetup() == SCIDevice.DeviceModel.DM_ZP120)
                {
                    this.DeviceImageResourceKey = leftRightString + "_ZonePlayer_S3";
                }
            }
            // Needed because the auto-properties raise nothing when they are assigned above.
            OnPropertyChanged("LeftSetupIsVisible");
            OnPropertyChanged("RightSetupIsVisible");
            OnPropertyChanged("RightOnlySetupIsVisible");
            OnPropertyChanged("SubOnlyIsVisible");
        }

        public bool SubOnlyIsVisible { get; protected set; }

        public bool LeftSetupIsVisible { get; protected set; }

        public bool RightSetupIsVisible { get; protected set; }

        public bool RightOnlySetupIsVisible { get; protected set; }

        private string deviceImageResourceKey;

        public string DeviceImageResourceKey
        {
            get { return this.deviceImageResourceKey; }
            set
            {
                if (this.deviceImageResourceKey != value)
                {
                    this.deviceImageResourceKey = value;
                    OnPropertyChanged("DeviceImageResourceKey");
                }
            }
        }


    }
}
