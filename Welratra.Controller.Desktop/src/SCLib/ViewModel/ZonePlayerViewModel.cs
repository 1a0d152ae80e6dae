/*
 * Holds the bindable state of one device in a zone group: Update copies id, title, home theater
 * flag, compatibility, a room icon key and a battery adornment from an SCIDevice, and Invalidate
 * only clears validity. Each property setter raises a change notification only when its value
 * actually changes, so repeating Update with the same data raises none for those properties.
 * Instances compare equal and hash by Id, and the owning zone group view model is fixed at
 * construction.
 */
using Welratra.SCLib.Interop;
using System.Windows;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class ZonePlayerViewModel : AbstractViewModel<SCIDevice>
    {
        /// <summary>
        /// Battery percentage at or below which IsAdornmentLevelLow is set; with 10, a level of 10
        /// counts as low and 11 does not.
        /// </summary>
        private static int LOW_VALUE = 10;

        private string id;
        private string name;
        private Visibility adornmentVisibility;
        private SCIPortableDevice.ChargeState adornmentState;
        private string adornmentText;
        private string adornmentAccessibilityText;
        private float adornmentLevel;
        private bool isAdornmentLevelLow;
        private bool isHomeTheaterSource;
        private bool isCompatibleVisible;
        private string roomIconKey;
        private DeviceVolumeItem deviceVolume;
        

        /// <summary>
        /// The owning group is stored once; ZoneGroup has a private setter, and this is the only
        /// place it is assigned.
        /// </summary>
        public ZonePlayerViewModel(ZoneGroupViewModel zoneGroup)
        {
            this.ZoneGroup = zoneGroup;
        }

        public override void Update(SCIDevice model)
        {
            // A null model only marks the view model invalid; all other properties keep their last
            // values.
            if (model == null)
            {
                Invalidate();
                return;
            }
            // Validity is cleared for the whole update and restored only at the end, so if the Id
            // check throws the view model stays invalid.
            this.IsModelValid = false;
            // The first Update accepts any device because Id starts null; after that only a device
            // with the same id may update this instance.
            if (this.Id != null && this.Id != model.getID())
            {
                throw new ViewModelStateException("ZonePlayerViewModel cannot update device - Id is different.");
            }
            this.Id = model.getID();
            this.Name = model.getTitle();
            this.IsHomeTheaterSource = model.isHomeTheaterSource();
            this.IsCompatibleVisible = (model.isCompatible() && model.isVisible());
            // Compatible, visible and configured devices get the key mapped from the device's icon
            // URI; incompatible devices get ic_update; compatible devices that are hidden or
            // unconfigured get ic_unused.
            if (this.IsCompatibleVisible && model.isConfigured())
            {
                this.RoomIconKey = Welratra.Controller.Desktop.Utilities.RoomIconConverter.GetRoomIconResourceKeyForIconUri(model.getIconURI());
            }
            else if (!model.isCompatible())
            {
                this.RoomIconKey = "ic_update";
            }
            else
            {
                this.RoomIconKey = "ic_unused";
            }
            // Only the device reported with the lowest battery drives the adornment; without one,
            // the adornment is hidden and its text, level, state and low flag keep their previous
            // values.
            SCIPortableDevice portableDevice = model.getLowestBatteryDevice();
            if (portableDevice != null)
            {
                int level = portableDevice.getCurrentBatteryLevel();
                // A negative level hides the adornment, but the other fields are still filled from
                // it: level -1 gives text -1%, AdornmentLevel -0.01 and IsAdornmentLevelLow true,
                // while level 45 gives 45%, 0.45 and not low.
                if (level >= 0)
                {
                    this.AdornmentVisibility = Visibility.Visible;
                }
                else
                {
                    this.AdornmentVisibility = Visibility.Collapsed;
                }
                this.AdornmentText = string.Format("{0}%", level);
                this.AdornmentLevel = (level / 100.0f);
                this.AdornmentState = portableDevice.getCurrentChargeState();
                this.AdornmentAccessibilityText = portableDevice.getAccessibilityBatteryString();
                this.IsAdornmentLevelLow = (level <= LOW_VALUE);
            }
            else
            {
                this.AdornmentVisibility = Visibility.Collapsed;
            }
            this.IsModelValid = true;
        }

        public override void Invalidate()
        {
            IsModelValid = false;
        }

        public virtual string Id
        {
            get 
            {
                return this.id;
            }
            // Protected, and Update is its only writer in this class.
            protected set 
            {
                if (this.id != value)
                {
                    this.id = value;
                    OnPropertyChanged("Id");
                }
            }
        }

        public virtual string Name
        {
            get
            {
                return this.name;
            }
            protected set
            {
                if (this.name != value)
                {
                    this.name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public ZoneGroupViewModel ZoneGroup
        {
            get;
            private set;
        }

        public virtual Visibility AdornmentVisibility
        {
            get { return this.adornmentVisibility; }
            protected set
            {
                if (this.adornmentVisibility != value)
                {
                    this.adornmentVisibility = value;
                    OnPropertyChanged("AdornmentVisibility");
                }
            }
        }

        public virtual SCIPortableDevice.ChargeState AdornmentState
        {
            get { return this.adornmentState; }
            protected set
            {
                if (this.adornmentState != value)
                {
                    this.adornmentState = value;
                    OnPropertyChanged("AdornmentState");
                }
            }
        }

        public virtual string AdornmentText
        {
            get { return this.adornmentText; }
            protected set
            {
                if (this.adornmentText != value)
                {
                    this.adornmentText = value;
                    OnPropertyChanged("AdornmentText");
                }
            }
        }

        public virtual string AdornmentAccessibilityText
        {
            get { return this.adornmentAccessibilityText; }
            protected set
            {
                if (this.adornmentAccessibilityText != value)
                {
                    this.adornmentAccessibilityText = value;
                    OnPropertyChanged("AdornmentAccessibilityText");
                }
            }
        }

        public virtual float AdornmentLevel
        {
            get { return this.adornmentLevel; }
            protected set
            {
                // Compared exactly as a float, so any change in the computed level raises the
                // notification.
                if (this.adornmentLevel != value)
                {
                    this.adornmentLevel = value;
                    OnPropertyChanged("AdornmentLevel");
                }
            }
        }

        public bool IsAdornmentLevelLow
        {
            get { return this.isAdornmentLevelLow; }
            protected set
            {
                if (this.isAdornmentLevelLow != value)
                {
                    this.isAdornmentLevelLow = value;
                    OnPropertyChanged("IsAdornmentLevelLow");
                }
            }
        }

        public bool IsHomeTheaterSource
        {
            get { return this.isHomeTheaterSource; }
            protected set
            {
                if (this.isHomeTheaterSource != value)
                {
                    this.isHomeTheaterSource = value;
                    OnPropertyChanged("IsHomeTheaterSource");
                }
            }
        }

        public virtual bool IsCompatibleVisible
        {
            get { return this.isCompatibleVisible; }
            protected set
            {
                if (this.isCompatibleVisible != value)
                {
                    this.isCompatibleVisible = value;
                    OnPropertyChanged("IsCompatibleVisible");
                }
            }
        }

        public virtual string RoomIconKey
        {
            get { return this.roomIconKey; }
            protected set
            {
                if (this.roomIconKey != value)
                {
                    this.roomIconKey = value;
                    OnPropertyChanged("RoomIconKey");
                }
            }
        }


        /// <summary>
        /// Equality uses Id alone, so two instances with null Id are equal, and differences in
        /// other properties are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ZonePlayerViewModel other = obj as ZonePlayerViewModel;
            if (other == null)
            {
                return false;
            }
            return (other.Id == this.Id);
        }

        public override int GetHashCode()
        {
            // A null Id hashes to 0, consistent with Equals treating all null-Id instances as
            // equal.
            if (this.Id == null)
            {
                return 0;
            }
            return this.Id.GetHashCode();
        }

        /// <summary>
        /// Public setter; Update never touches this value.
        /// </summary>
        public DeviceVolumeItem DeviceVolume
        {
            get { return this.deviceVolume; }
            set 
            {
                // Compared by reference, so assigning a different object with equal content still
                // raises the notification.
                if (!object.ReferenceEquals(this.deviceVolume, value))
                {
                    this.deviceVolume = value;
                    OnPropertyChanged("DeviceVolume");
                }
            }
        }

    }
}
