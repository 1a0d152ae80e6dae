/*
 * Provides bindable entries for settings list choices, and a boolean setting that reads and writes
 * the household's usage-data share option. ListSelectionItem keeps IconUri, IconId and IconKey in
 * step with one another, and each icon change looks up a normal and a selected image through a
 * FrameworkElement's resources. Its equality and hash use Id only. UsageDataItem runs asynchronous
 * operations through OperationWrapper: a fetch whenever the browse item changes, and a store for
 * each toggle. A failed store flips Value back.
 */
using System.Windows;

using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    #region ListSelectionItem

    public class ListSelectionItem : Welratra.Controller.Desktop.Utilities.IImageComboBoxItem, System.ComponentModel.INotifyPropertyChanged, System.IEquatable<ListSelectionItem>
    {
       
        /// <summary>
        /// resourceFinder may be null. UpdateImages then falls back to the settings view model's
        /// ResourceFinder and keeps it for later calls.
        /// </summary>
        public ListSelectionItem(FrameworkElement resourceFinder)
        {
            this.resourceFinder = resourceFinder;
        }
  
        private FrameworkElement resourceFinder;

        private bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            // Selecting the item makes it the owning List's CurrentItem, while deselecting leaves
            // CurrentItem as it is. The notification fires only on an actual change.
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    if (isSelected)
                    {
                        if (List != null)
                        {
                            List.CurrentItem = this;
                        }
                    }
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        public ListItem List { get; set; }

        private string text;
        public string Text
        {
            get { return text; }
            set
            {
                if (text != value)
                {
                    text = value;
                    OnPropertyChanged("Text");
                }
            }
        }

        private System.Windows.Media.ImageSource image;
        public System.Windows.Media.ImageSource Image
        {
            get
            {
                return image;
            }
            set
            {
                if (image != value)
                {
                    image = value;
                    OnPropertyChanged("Image");
                }
            }
        }

        private System.Windows.Media.ImageSource alternateImage;
        public System.Windows.Media.ImageSource AlternateImage
        {
            get
            {
                return alternateImage;
            }
            set
            {
                if (alternateImage != value)
                {
                    alternateImage = value;
                    OnPropertyChanged("AlternateImage");
                }
            }
        }

        private string iconKey;
        public string IconKey
        {
            get
            {
                return iconKey;
            }
            // The setter is private because the key is always derived from IconUri or IconId.
            // Every change looks the images up again.
            private set
            {
                if (iconKey != value)
                {
                    iconKey = value;
                    OnPropertyChanged("IconKey");
                    UpdateImages();
                }
            }
        }

        private string iconUri;
        public string IconUri
        {
            get
            {
                return iconUri;
            }
            // iconId is written straight to the field, so the IconId setter's own key lookup and
            // URI rewrite do not run. Its change notification is raised by hand instead.
            set
            {
                if (iconUri != value)
                {
                    iconUri = value;
                    IconKey = Utilities.RoomIconConverter.GetRoomIconResourceKeyForIconUri(iconUri);
                    iconId = Utilities.RoomIconConverter.GetRoomIconIdForIconUri(iconUri);
                    OnPropertyChanged("IconUri");
                    OnPropertyChanged("IconId");
                    UpdateImages();
                }
            }
        }

        private SCIconID iconId = SCIconID.SC_ICONID_INVALID;
        public SCIconID IconId
        {
            get
            {
                return iconId;
            }
            // The key is taken from the ID. The URI is rebuilt only when the current URI does not
            // already map to this ID, so a URI that matches is kept as given.
            set
            {
                if (iconId != value)
                {
                    iconId = value;
                    IconKey = Utilities.RoomIconConverter.GetIconResourceKeyForIconId(iconId);
                    if (Utilities.RoomIconConverter.GetRoomIconIdForIconUri(iconUri) != iconId)
                    {
                        iconUri = Utilities.RoomIconConverter.GetRoomIconUriForIconId(iconId);
                        OnPropertyChanged("IconUri");
                    }                   
                    OnPropertyChanged("IconId");
                    UpdateImages();
                }
            }
        }

        /// <summary>
        /// Resource keys are "s_" plus IconKey, and that plus "_sel" for the selected image. For
        /// example, key "Kitchen" looks up "s_Kitchen" and "s_Kitchen_sel". A missing resource, or
        /// one that is not an ImageSource, sets the image to null. With no finder available, the
        /// images stay unchanged.
        /// </summary>
        private void UpdateImages()
        {
            if (resourceFinder == null && Listener.Singleton.Root != null && Listener.Singleton.Root.Household != null && Listener.Singleton.Root.Household.SettingsViewModel != null)
            {
                resourceFinder = Listener.Singleton.Root.Household.SettingsViewModel.ResourceFinder;
            }
            if (resourceFinder != null)
            {
                this.Image = resourceFinder.TryFindResource("s_" + this.IconKey) as System.Windows.Media.ImageSource;
                this.AlternateImage = resourceFinder.TryFindResource("s_" + this.IconKey + "_sel") as System.Windows.Media.ImageSource;
            }
        }

        private string id;
        public string Id
        {
            get { return id; }
            set
            {
                if (id != value)
                {
                    id = value;
                    OnPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Never returns null, so a null Text shows as an empty string.
        /// </summary>
        public override string ToString()
        {
            if (this.Text == null)
            {
                return "";
            }
            else
            {
                return this.Text;
            }
        }
        /// <summary>
        /// The hash is built from id alone, which matches Equals. All items with a null Id hash to
        /// 0 and compare equal.
        /// </summary>
        public override int GetHashCode()
        {
            if (id == null)
            {
                return 0;
            }
            else
            {
                return id.GetHashCode();
            }
        }

        /// <summary>
        /// Anything that is not a ListSelectionItem becomes null here, so the comparison returns
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            ListSelectionItem other = obj as ListSelectionItem;
            return this.Equals(other);
        }

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        /// <summary>
        /// Subscribing and unsubscribing use a compare-and-swap loop. A new delegate list is built
        /// from the value last read and is stored only if the field still holds that value.
        /// Otherwise the loop retries with the value CompareExchange returned, so handlers added at
        /// the same time are not lost.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler expected;
                propertyChanged = this.propertyChangedHandler;
                do
                {
                    expected = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler updated = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(expected, value);
                    propertyChanged = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedHandler, updated, expected);
                }
                while ((object)propertyChanged != (object)expected);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler expected;
                propertyChanged = this.propertyChangedHandler;
                do
                {
                    expected = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler updated = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(expected, value);
                    propertyChanged = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedHandler, updated, expected);
                }
                while ((object)propertyChanged != (object)expected);
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            if (this.propertyChangedHandler != null)
            {
                this.propertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Only id is compared, with string value equality, so two items with different Text but
        /// the same Id count as equal.
        /// </summary>
        public bool Equals(ListSelectionItem other)
        {
            if (other == null) return false;

            if (object.ReferenceEquals(this, other)) return true;

            //Check appropriate fields for object-specific forms of comparisons
            if (this.id != other.id) return false;

            return true;
        }
    }

    #endregion ListSelectionItem

    #region UsageDataItem

    public class UsageDataItem : BooleanItem
    {        
        private OperationWrapper<SCIOp> op = new OperationWrapper<SCIOp>();

        private OperationWrapper<SCIOpGetUsageDataShareOption> getOp = new OperationWrapper<SCIOpGetUsageDataShareOption>();

        /// <summary>
        /// Every browse item change asks the household for the current share option. If a fetch is
        /// already running, no second one is started.
        /// </summary>
        protected override void OnItemChanged(BrowseItemEventArgs e)
        {
            SCIHousehold household = Listener.Singleton.Library.Library.getHousehold();

            if (!getOp.IsRunning)
            {
                getOp.Start(() => household.createGetUsageDataShareOptionOp(), GetOpComplete);
            }
        }

        /// <summary>
        /// Only a successful fetch updates Value. Failure or cancellation leaves the current value
        /// shown.
        /// </summary>
        private void GetOpComplete(OperationEndState endState, uint serialNumber, ushort sclibResult)
        {
            switch (endState)
            {
                case OperationEndState.CompletedSuccessfully:
                    this.UpdateValue(this.getOp.Operation.isUsageDataShareEnabled());
                    break;
            }
        }

        /// <summary>
        /// Cancellation is ignored because StoreValueFromUI cancels the running store only when it
        /// starts a newer one. Any other failed end state inverts the current Value, for example
        /// true back to false.
        /// </summary>
        private void OpComplete(OperationEndState endState, uint serialNumber, ushort sclibResult)
        {
            switch (endState)
            {
                case OperationEndState.CompletedSuccessfully:
                    break;
                case OperationEndState.Canceled:
                    break;
                default:
                    UpdateValue(!Value);
                    break;
            }
        }

        /// <summary>
        /// Only one store runs at a time: a store still in progress is cancelled before the
        /// operation for the latest choice starts.
        /// </summary>
        protected override void StoreValueFromUI(bool value)
        {
            SCIHousehold household = Listener.Singleton.Library.Library.getHousehold();

            if (op.IsRunning)
            {
                op.Cancel();
            }

            op.Start(() => household.createSetUsageDataShareOptionOp(value), OpComplete);
        }

        /// <summary>
        /// Throws ViewModelStateException when no library is loaded. Otherwise it prefers the usage
        /// URL, then the support URL, then a fixed fallback address, treating null and empty
        /// strings as missing.
        /// </summary>
        public string Hyperlink
        {
            get
            {
                if (Listener.Singleton.Library == null || Listener.Singleton.Library.Library == null)
                {
                    throw new ViewModelStateException("Invalid library");
                }

                SCILibrary library = Listener.Singleton.Library.Library;
                string url = library.getRecommendedURL(SCILibrary.SC_URL_USAGE);
                if (string.IsNullOrEmpty(url))
                {
                    url = library.getRecommendedURL(SCILibrary.SC_URL_SUPPORT);
                }

                if (string.IsNullOrEmpty(url))
                {
                    url = "http://www.welratra.com";
                }

                return url;
            }
        }
    }

    #endregion
}
