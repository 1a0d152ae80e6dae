/*
 * Drives the surround calibration page. It shows the left or right surround graphic depending on
 * which component the wizard is attaching, picks a device image key from the surround model, and
 * turns the user's distance choice into a call to the wizard. The three Is properties are views of
 * one distance field, one per enum value; setting any of them true goes through Distance, which
 * writes the value for the component currently attaching and refreshes all three. The constructor
 * sets no distance, so the wizard hears nothing until the user picks one.
 */
using System.Diagnostics.CodeAnalysis;
using Welratra.SCLib.Interop;
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public class SoundbarWizardSatelliteCalibrationPageItem : BodyTextAndTitlePageItem
    {
        SCISoundbarWizard soundbarWizard = null;
        SCISoundbarWizard.SoundbarDistance distance;
        string chooseLessThan2;
        string chooseBetween2And10;
        string chooseGreaterThan10;

        string deviceImageResourceKey;
        Visibility rightSurroundCalibrateVisiblity;
        Visibility leftSurroundCalibrateVisiblity;
        
        public SoundbarWizardSatelliteCalibrationPageItem(SCISoundbarWizard soundbarWizard)
        {
            // Set some things based on whether we're configuring a left surround or a right.
            this.soundbarWizard = soundbarWizard;
            // Only the left surround shows the left graphic; any other component value shows the
            // right one.
            if (soundbarWizard.currentlyAttaching() == SCISoundbarWizard.SoundbarComponent.SOUNDBAR_COMP_LEFT_SURROUND)
            {
                this.LeftSurroundCalibrateVisiblity = Visibility.Visible;
                this.RightSurroundCalibrateVisiblity = Visibility.Collapsed;
            }
            else
            {
                this.LeftSurroundCalibrateVisiblity = Visibility.Collapsed;
                this.RightSurroundCalibrateVisiblity = Visibility.Visible;
            }

            this.DeviceImageResourceKey = "";
			
			// Two surround models have their own image key; every other model value, including
			// unrecognised ones, uses the third key.
			if (soundbarWizard.getSoundbarSurroundSetup() == SCIDevice.DeviceModel.DM_ZPS10)
			{
                this.DeviceImageResourceKey = "ZonePlayer_S1";
			}
            else if (soundbarWizard.getSoundbarSurroundSetup() == SCIDevice.DeviceModel.DM_ZPS12)
            {
                this.DeviceImageResourceKey = "ZonePlayer_S6";
            }
			else
			{ 
				this.DeviceImageResourceKey = "ZonePlayer_S3";
			}
        }
        
        public SCISoundbarWizard.SoundbarDistance Distance
        {
            get { return distance; }
            set
            {
                distance = value;
                // currentlyAttaching is asked on each change rather than cached, so the distance
                // goes to whatever component the wizard reports at that moment.
                soundbarWizard.setComponentDistance(soundbarWizard.currentlyAttaching(), distance);
                // The three flags are derived from the distance, so all of them are refreshed;
                // Distance itself raises no change under its own name.
                OnPropertyChanged("IsLessThan2");
                OnPropertyChanged("IsBetween2And10");
                OnPropertyChanged("IsGreaterThan10");
            }
        }

        public bool IsLessThan2
        {
            get { return distance == SCISoundbarWizard.SoundbarDistance.SOUNDBAR_DISTANCE_ADJACENT; }
            // A false assignment is ignored, and only the option set true changes the distance.
            // For example, setting IsBetween2And10 selects the close distance, after which
            // IsLessThan2 and IsGreaterThan10 read false.
            set { if (value) { Distance = SCISoundbarWizard.SoundbarDistance.SOUNDBAR_DISTANCE_ADJACENT; } }
        }

        public bool IsBetween2And10
        {
            get { return distance == SCISoundbarWizard.SoundbarDistance.SOUNDBAR_DISTANCE_CLOSE; }
            set { if (value) { Distance = SCISoundbarWizard.SoundbarDistance.SOUNDBAR_DISTANCE_CLOSE; } }
        }

        public bool IsGreaterThan10
        {
            get { return distance == SCISoundbarWizard.SoundbarDistance.SOUNDBAR_DISTANCE_DEFAULT; }
            set { if (value) { Distance = SCISoundbarWizard.SoundbarDistance.SOUNDBAR_DISTANCE_DEFAULT; } }
        }

        public string ChooseLessThan2
        {
            get { return chooseLessThan2; }
            set { chooseLessThan2 = value; OnPropertyChanged("ChooseLessThan2"); }
        }

        public string ChooseBetween2And10
        {
            get { return chooseBetween2And10; }
            set { chooseBetween2And10 = value; OnPropertyChanged("ChooseBetween2And10"); }
        }

        public string ChooseGreaterThan10
        {
            get { return chooseGreaterThan10; }
            set { chooseGreaterThan10 = value; OnPropertyChanged("ChooseGreaterThan10"); }
        }

        public string DeviceImageResourceKey
        {
            get { return deviceImageResourceKey; }
            set
            {
                // Raises a change only when the key differs, as the two visibility setters below
                // also do.
                if (deviceImageResourceKey != value)
                {
                    deviceImageResourceKey = value;
                    OnPropertyChanged("DeviceImageResourceKey");
                }
            }
        }

        public System.Windows.Visibility RightSurroundCalibrateVisiblity
        {
            get { return rightSurroundCalibrateVisiblity; }
            set
            {
                if (rightSurroundCalibrateVisiblity != value)
                {
                    rightSurroundCalibrateVisiblity = value;
                    OnPropertyChanged("RightSurroundCalibrateVisiblity");
                }
            }
        }

        public System.Windows.Visibility LeftSurroundCalibrateVisiblity
        {
            get { return leftSurroundCalibrateVisiblity; }
            set
            {
                if (leftSurroundCalibrateVisiblity != value)
                {
                    leftSurroundCalibrateVisiblity = value;
                    OnPropertyChanged("LeftSurroundCalibrateVisiblity");
                }
            }
        }
    }
}
