/*
 * Presents an existing zone player inside a grouping view by forwarding its identity and display
 * properties to RealZonePlayerViewModel, while keeping its own IsInGroup flag. The forwarded
 * properties (IsModelValid, Id, Name, IsCompatibleVisible, RoomIconKey) read through to the real
 * player and throw ViewModelStateException when RealZonePlayerViewModel has not been assigned, so
 * callers must set it before any of them is read. Their protected setters always throw, so these
 * values can only change on the real player.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class GroupingZonePlayerViewModel : ZonePlayerViewModel
    {
        public GroupingZonePlayerViewModel(ZoneGroupViewModel zoneGroup)
            : base(zoneGroup)
        {
        }

        /// <summary>
        /// Must be assigned before any forwarded property is read; it can be replaced later, after
        /// which reads follow the new player. Setting it raises no change notification.
        /// </summary>
        public ZonePlayerViewModel RealZonePlayerViewModel { get; set; }

        private bool isInGroup;

        public bool IsInGroup
        {
            get { return this.isInGroup; }
            set
            {
                // Raises the IsInGroup change notification only on an actual change, so setting
                // the same value twice notifies once.
                if (this.isInGroup != value)
                {
                    this.isInGroup = value;
                    this.OnPropertyChanged("IsInGroup");
                }
            }
        }

        /// <summary>
        /// Validity is taken from the real player rather than stored here; with no real player, the
        /// getter throws instead of returning false.
        /// </summary>
        public override bool IsModelValid
        {
            get
            {
                if (this.RealZonePlayerViewModel == null)
                {
                    throw new ViewModelStateException(
                        "Grouping zone player proxy has no real zone player.");
                }
                else
                {
                    return this.RealZonePlayerViewModel.IsModelValid;
                }
            }
            // Any write through this proxy, including from base class code, throws
            // ViewModelStateException.
            protected set
            {
                throw new ViewModelStateException(
                    "Cannot set the real IsModelValid through the grouping zone player proxy.");
            }
        }

        public override string Id
        {
            get
            {
                if (this.RealZonePlayerViewModel == null)
                {
                    throw new ViewModelStateException(
                        "Grouping zone player proxy has no real zone player.");
                }
                else
                {
                    return this.RealZonePlayerViewModel.Id;
                }
            }
            protected set
            {
                throw new ViewModelStateException(
                    "Cannot set the real Id through the grouping zone player proxy.");
            }
        }

        public override string Name
        {
            get
            {
                if (this.RealZonePlayerViewModel == null)
                {
                    throw new ViewModelStateException(
                        "Grouping zone player proxy has no real zone player.");
                }
                else
                {
                    return this.RealZonePlayerViewModel.Name;
                }
            }
            protected set
            {
                throw new ViewModelStateException(
                    "Cannot set the real Name through the grouping zone player proxy.");
            }
        }

        /// <summary>
        /// Like the other forwarded getters, this returns the real player's current value on each
        /// read, with no copy cached in the proxy.
        /// </summary>
        public override bool IsCompatibleVisible
        {
            get
            {
                if (this.RealZonePlayerViewModel == null)
                {
                    throw new ViewModelStateException(
                        "Grouping zone player proxy has no real zone player.");
                }
                else
                {
                    return this.RealZonePlayerViewModel.IsCompatibleVisible;
                }
            }
            protected set
            {
                throw new ViewModelStateException(
                    "Cannot set the real IsCompatibleVisible through the grouping zone player proxy.");
            }
        }

        public override string RoomIconKey
        {
            get
            {
                if (this.RealZonePlayerViewModel == null)
                {
                    throw new ViewModelStateException(
                        "Grouping zone player proxy has no real zone player.");
                }
                else
                {
                    return this.RealZonePlayerViewModel.RoomIconKey;
                }
            }
            protected set
            {
                throw new ViewModelStateException(
                    "Cannot set the real RoomIconKey through the grouping zone player proxy.");
            }
        }
    }
}
