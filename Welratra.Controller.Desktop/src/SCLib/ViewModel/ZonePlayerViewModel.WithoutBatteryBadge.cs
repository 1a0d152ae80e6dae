/*
 * Mirrors a device for the UI: Update copies the device's ID, title, home-theater flag, visibility
 * and an icon key into properties that raise a change notification only when the value actually
 * changes, and keeps IsModelValid false while it copies. Equality and hashing use Id alone, so two
 * view models for the same device compare equal. GroupingZonePlayerViewModel is a proxy: it has
 * its own ZoneGroup and IsInGroup, but reads validity, Id, Name, compatibility and icon from
 * RealZonePlayerViewModel. That link must be set before any of those getters is read, and their
 * setters always throw.
 */
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;
using Welratra.Controller.Common.SCLib.Interop;
using Welratra.Controller.Common.Utilities;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// View model for a zone player.
    /// </summary>
    public class ZonePlayerViewModel : AbstractViewModel<SCIDevice>
    {
        /// <summary>
        /// Set only by the constructor. For a grouping proxy this is the grouping page's group, not
        /// the group of the real player.
        /// </summary>
        public ZoneGroupViewModel ZoneGroup { get; private set; }
        
        public ZonePlayerViewModel(ZoneGroupViewModel zoneGroup)
        {
            ZoneGroup = zoneGroup;
        }

        /// <summary>
        /// A null device invalidates the view model instead of throwing, and leaves the copied
        /// properties as they were.
        /// </summary>
        public override void Update(SCIDevice model)
        {
            if (model == null)
            {
                Invalidate();
                return;
            }

            // Need to be invalid while updating properties
            // else change notifications will cause our group
            // to reorder the zones sometimes while we are still
            // in the middle of changing the zone - this causes
            // a crash when the group tries to add a zone to the group that
            // has not been updated yet.
            IsModelValid = false;

            // Id is null only before the first successful update, so a view model is bound to one
            // device for life. IsModelValid was already set false above, so after this exception
            // the view model stays invalid.
            if (Id != null && Id != model.getID())
            {
                throw new ViewModelStateException(
                    "ZonePlayerViewModel cannot update device - Id is different.");
            }

            Id = model.getID();
            Name = model.getTitle();
            IsHomeTheaterSource = model.isHomeTheaterSource();
            // Example: a device that is compatible and visible but not configured gets
            // "ic_unused". An incompatible device gets "ic_update" whatever its visibility. Only a
            // compatible, visible, configured device gets an icon resolved from its URI.
            IsCompatibleVisible = model.isCompatible() && model.isVisible();

            if (IsCompatibleVisible &&
                model.isConfigured())
            {
                RoomIconKey = RoomIconConverter.GetRoomIconResourceKeyForIconUri(model.getIconURI());
            }
            else if (!model.isCompatible())
            {
                RoomIconKey = "ic_update";
            }
            else
            {
                RoomIconKey = "ic_unused";
            }

            // Validity returns only after every property is assigned, so listeners never see a
            // half-updated player as valid.
            IsModelValid = true;
        }

        public override void Invalidate()
        {
            IsModelValid = false;
        }

        private string id;
        /// <summary>
        /// Virtual so the grouping proxy can redirect it. The setter's equality check means an
        /// update with unchanged data raises no notification.
        /// </summary>
        public virtual string Id
        {
            get
            {
                return id;
            }
            protected set
            {
                if (this.id != value)
                {
                    this.id = value;
                    OnPropertyChanged("Id");
                }
            }
        }

        private string name;
        public virtual string Name
        {
            get
            {
                return name;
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

        private bool isHomeTheaterSource;
        /// <summary>
        /// Not virtual, unlike its neighbours, so a grouping proxy keeps its own value here instead
        /// of reading the real player's.
        /// </summary>
        public bool IsHomeTheaterSource
        {
            get
            {
                return isHomeTheaterSource;
            }
            protected set
            {
                if (this.isHomeTheaterSource != value)
                {
                    this.isHomeTheaterSource = value;
                    OnPropertyChanged("IsHomeTheaterSource");
                }
            }
        }
    

        private bool isCompatibleVisible;
        public virtual bool IsCompatibleVisible
        {
            get
            {
                return isCompatibleVisible;
            }
            protected set
            {
                if (this.isCompatibleVisible != value)
                {
                    this.isCompatibleVisible = value;
                    OnPropertyChanged("IsCompatibleVisible");
                }
            }
        }

        private string roomIconKey;
        public virtual string RoomIconKey
        {
            get
            {
                return roomIconKey;
            }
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
        /// The 'as' test accepts subclasses, so a grouping proxy equals its real player: the
        /// proxy's Id comes from that player. Two view models whose Id is still null also compare
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ZonePlayerViewModel zp = obj as ZonePlayerViewModel;
            if (zp == null)
            {
                return false;
            }
            return zp.Id == this.Id;
        }

        public override int GetHashCode()
        {
            // A null Id hashes to 0, which keeps the hash consistent with Equals for
            // not-yet-updated view models.
            return Id == null ? 0 : Id.GetHashCode();
        }


        /// <summary>
        /// Unlike the device-derived properties, this has a public setter and Update never touches
        /// it, so whoever assigns it keeps it current.
        /// </summary>
        private DeviceVolumeItem deviceVolume;

        public DeviceVolumeItem DeviceVolume
        {
            get
            {
                return deviceVolume;
            }

            set
            {
                if (deviceVolume != value)
                {
                    deviceVolume = value;
                    OnPropertyChanged("DeviceVolume");
                }
            }
        }
    }

    /// <summary>
    /// A zone player view model for use on the grouping page.
    /// We can't add the zone player view models to represent a group to 2 different
    /// zone groups, so we create a new zone player that reflects a real zone player
    /// except that it's group is the grouping zone player page's zone group view model.
    /// </summary>
    public class GroupingZonePlayerViewModel : ZonePlayerViewModel
    {
        public GroupingZonePlayerViewModel(ZoneGroupViewModel zoneGroup)
            : base(zoneGroup)
        {
        }

        /// <summary>
        /// The proxy's own state; it does not come from the real player.
        /// </summary>
        private bool isInGroup;

        /// <summary>
        /// Public and reassignable at any time. Every delegated getter below reads through whatever
        /// player is assigned here at that moment.
        /// </summary>
        public ZonePlayerViewModel RealZonePlayerViewModel { get; set; }
        
        public bool IsInGroup
        {
            get
            {
                return isInGroup;
            }

            set
            {
                if (isInGroup != value)
                {
                    isInGroup = value;
                    OnPropertyChanged("IsInGroup");
                }
            }
        }

        /// <summary>
        /// ZonePlayerViewModel base class overrides
        /// </summary>
        public override bool IsModelValid
        {
            // Throws while RealZonePlayerViewModel is unset, so the link must be set before
            // anything checks validity.
            get
            {
                if (RealZonePlayerViewModel == null)
                {
                    throw new ViewModelStateException(
                        "Grouping zone player proxy has no real zone player.");
                }

                // Model is valid if real zone player is
                return RealZonePlayerViewModel.IsModelValid;
            }

            // Update and Invalidate both assign IsModelValid, so calling either on a proxy throws
            // here. Updates must go to the real player.
            protected set
            {
                throw new ViewModelStateException(
                    "Cannot set the real IsModelValid through the grouping zone player proxy.");
            }
        }

        public override string Id
        {
            // Delegating Id makes Equals and GetHashCode on the proxy match the real player, so
            // collection lookups treat both as the same device.
            get
            {
                if (RealZonePlayerViewModel == null)
                {
                    throw new ViewModelStateException(
                        "Grouping zone player proxy has no real zone player.");
                }

                return RealZonePlayerViewModel.Id;
            }

            protected set
            {
                throw new ViewModelStateException(
                    "Cannot set the real Id through the grouping zone player proxy.");
            }
        }

        public override string Name
        {
            // Same delegation and unset-link check as Id.
            get
            {
                if (RealZonePlayerViewModel == null)
                {
                    throw new ViewModelStateException(
                        "Grouping zone player proxy has no real zone player.");
                }

                return RealZonePlayerViewModel.Name;
            }

            protected set
            {
                throw new ViewModelStateException(
                    "Cannot set the real Name through the grouping zone player proxy.");
            }
        }

        public override bool IsCompatibleVisible
        {
            // Same delegation and unset-link check as Id.
            get
            {
                if (RealZonePlayerViewModel == null)
                {
                    throw new ViewModelStateException(
                        "Grouping zone player proxy has no real zone player.");
                }

                return RealZonePlayerViewModel.IsCompatibleVisible;
            }

            protected set
            {
                throw new ViewModelStateException(
                    "Cannot set the real IsCompatibleVisible through the grouping zone player proxy.");
            }
        }

        public override string RoomIconKey
        {
            // Same delegation and unset-link check as Id. The key is whatever the real player's
            // last Update chose.
            get
            {
                if (RealZonePlayerViewModel == null)
                {
                    throw new ViewModelStateException(
                        "Grouping zone player proxy has no real zone player.");
                }

                return RealZonePlayerViewModel.RoomIconKey;
            }

            protected set
            {
                throw new ViewModelStateException(
                    "Cannot set the real RoomIconKey through the grouping zone player proxy.");
            }
        }
    }
}
