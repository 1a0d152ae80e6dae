/*
 * Builds the confirmation page shown after a soundbar satellite connects, deciding everything once
 * in the constructor from the soundbar wizard's state. The constructor makes exactly one of four
 * done-message visibilities visible, based on which surround components are attached and which is
 * currently being attached. It also derives an image resource key from the surround setup model
 * and from whether a sub is attached. Later changes in the wizard do not update this page item.
 */
using System;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.SCLib.Interop;
    using System.Windows;

    public class SoundbarWizardSatelliteConnectOkPageItem : BodyTextAndTitlePageItem
    {
        /// <summary>
        /// Wizard queried only during construction, for attached components and the surround setup
        /// model.
        /// </summary>
        private SCISoundbarWizard soundbarWizard;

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

        public SoundbarWizardSatelliteConnectOkPageItem(SCISoundbarWizard soundbarWizard)
            : base()
        {
            this.soundbarWizard = soundbarWizard;
            // All four fields start at the enum's zero value, Visible, so each is collapsed before
            // the one matching the wizard state is made visible.
            this.RightDoneVisiblity = System.Windows.Visibility.Collapsed;
            this.RightOnlyDoneVisiblity = System.Windows.Visibility.Collapsed;
            this.LeftDoneVisiblity = System.Windows.Visibility.Collapsed;
            this.LeftSetupDoneVisiblity = System.Windows.Visibility.Collapsed;
            // Traced cases: with left and right attached while attaching right, RightDone shows.
            // With both attached while attaching anything else, LeftSetupDone shows. With only
            // left attached, LeftDone shows. With left not attached, RightOnlyDone shows
            // regardless of right.
            if (this.soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_LEFT_SURROUND))
            {
                if (this.soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_RIGHT_SURROUND))
                {
                    if (this.soundbarWizard.currentlyAttaching() == SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_RIGHT_SURROUND)
                    {
                        this.RightDoneVisiblity = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        this.LeftSetupDoneVisiblity = System.Windows.Visibility.Visible;
                    }
                }
                else
                {
                    this.LeftDoneVisiblity = System.Windows.Visibility.Visible;
                }
            }
            else
            {
                this.RightOnlyDoneVisiblity = System.Windows.Visibility.Visible;
            }
            this.DeviceImageResourceKey = "";
            String noSubString = "";
            // A missing sub selects the "_ns" image variants.
            if (!this.soundbarWizard.isComponentAttached(SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_SUB))
            {
                noSubString = "_ns";
            }
            // For example, model DM_ZP120 with no sub attached gives "ZonePlayer_S3_ns"; any model
            // other than the two checked leaves the key empty.
            if (this.soundbarWizard.getSoundbarSurroundSetup() == SCIDevice.DeviceModel.DM_ZP90)
            {
                this.DeviceImageResourceKey = "ZonePlayer_S1" + noSubString;
            }
            else if (this.soundbarWizard.getSoundbarSurroundSetup() == SCIDevice.DeviceModel.DM_ZP120)
            {
                this.DeviceImageResourceKey = "ZonePlayer_S3" + noSubString;
            }
            // The setters only notify on change, so these calls announce all four visibilities
            // whatever values they ended with.
            OnPropertyChanged("RightDoneVisiblity");
            OnPropertyChanged("LeftDoneVisiblity");
            OnPropertyChanged("LeftSetupDoneVisiblity");
            OnPropertyChanged("RightOnlyDoneVisiblity");
        }

        private Visibility rightDoneVisiblity;

        public Visibility RightDoneVisiblity
        {
            get { return this.rightDoneVisiblity; }
            set
            {
                if (this.rightDoneVisiblity != value)
                {
                    this.rightDoneVisiblity = value;
                    OnPropertyChanged("RightDoneVisiblity");
                }
            }
        }

        private Visibility rightOnlyDoneVisiblity;

        public Visibility RightOnlyDoneVisiblity
        {
            get { return this.rightOnlyDoneVisiblity; }
            set
            {
                if (this.rightOnlyDoneVisiblity != value)
                {
                    this.rightOnlyDoneVisiblity = value;
                    OnPropertyChanged("RightOnlyDoneVisiblity");
                }
            }
        }

        private Visibility leftDoneVisiblity;

        public Visibility LeftDoneVisiblity
        {
            get { return this.leftDoneVisiblity; }
            set
            {
                if (this.leftDoneVisiblity != value)
                {
                    this.leftDoneVisiblity = value;
                    OnPropertyChanged("LeftDoneVisiblity");
                }
            }
        }

        private Visibility leftSetupDoneVisiblity;

        public Visibility LeftSetupDoneVisiblity
        {
            get { return this.leftSetupDoneVisiblity; }
            set
            {
                if (this.leftSetupDoneVisiblity != value)
                {
                    this.leftSetupDoneVisiblity = value;
                    OnPropertyChanged("LeftSetupDoneVisiblity");
                }
            }
        }

    }
}
