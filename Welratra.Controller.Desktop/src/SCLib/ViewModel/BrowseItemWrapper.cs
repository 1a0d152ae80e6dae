/*
 * Presents one SCIBrowseItem to a bound list. Assigning BrowseItem creates a BrowseItemEventSink
 * and hooks ItemChanged, which copies the event's primary and secondary titles into Name and
 * SecondaryName. Every setter compares first and raises PropertyChanged only on a real change.
 * CanBrowse is computed from canPush on each read. IsSelected and PlayQueuePlayState are set from
 * outside and only relayed to bindings.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System.ComponentModel;

    using Welratra.SCLib.Interop;

    /// <summary>
    /// One browse item in a list: its titles, followed through the item's change event, whether it
    /// opens a level of its own, and its place in the play queue.
    /// </summary>
    public class BrowseItemWrapper : INotifyPropertyChanged
    {
        private SCIBrowseItem browseItem;
        private BrowseItemEventSink browseItemEventSink;
        private string name;
        private string secondaryName;
        private bool isSelected;
        private PlayQueuePlayState playQueuePlayState;

        /// <summary>
        /// Setting an item reads its titles at once (the sink sends right after subscribing);
        /// setting null detaches from the old item.
        /// </summary>
        public SCIBrowseItem BrowseItem
        {
            get { return browseItem; }
            set
            {
                // Assigning the same item again does nothing, so its sink is not recreated and no
                // second handler is added.
                if (browseItem != value)
                {
                    if (browseItemEventSink != null)
                    {
                        // The old sink is unhooked before browseItem changes, so a late change
                        // event from the previous item cannot overwrite the new item's titles.
                        browseItemEventSink.ItemChanged.Event -= ItemChanged;
                        browseItemEventSink = null;
                    }
                    browseItem = value;
                    if (browseItem != null)
                    {
                        browseItemEventSink = new BrowseItemEventSink(browseItem);
                        browseItemEventSink.ItemChanged.Event += ItemChanged;
                    }
                    OnPropertyChanged("BrowseItem");
                    // CanBrowse depends on browseItem, so it is announced here. Name and
                    // SecondaryName are left alone, so after setting null they keep the old item's
                    // titles until another item's event arrives.
                    OnPropertyChanged("CanBrowse");
                }
            }
        }

        private void ItemChanged(object sender, BrowseItemEventArgs e)
        {
            // Both titles are written on every event; each setter notifies only if its own title
            // differs.
            Name = e.PrimaryTitle;
            SecondaryName = e.SecondaryTitle;
        }

        public string Name
        {
            get { return name; }
            private set
            {
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public string SecondaryName
        {
            get { return secondaryName; }
            private set
            {
                if (secondaryName != value)
                {
                    secondaryName = value;
                    OnPropertyChanged("SecondaryName");
                }
            }
        }

        /// <summary>
        /// True when the item opens a level of its own.
        /// </summary>
        public bool CanBrowse
        {
            get { return browseItem != null && browseItem.canPush(); }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        public PlayQueuePlayState PlayQueuePlayState
        {
            get { return playQueuePlayState; }
            set
            {
                if (playQueuePlayState != value)
                {
                    playQueuePlayState = value;
                    OnPropertyChanged("PlayQueuePlayState");
                }
            }
        }

        public override string ToString()
        {
            // Returns null until an item-changed event has set Name.
            return Name;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
