using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary;
using Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu;

// ReSharper disable once CheckNamespace
namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Interaction logic for SharesListControl.xaml
    /// </summary>
    public partial class SharesListControl
    {
        /// <summary>
        /// The TitleText dependency property.
        /// </summary>
        public static readonly DependencyProperty TitleTextProperty = DependencyProperty.Register("TitleText", typeof(string), typeof(SharesListControl), new UIPropertyMetadata());

        /// <summary>
        /// The AddInstructionsText dependency property.
        /// </summary>
        public static readonly DependencyProperty AddInstructionsTextProperty = DependencyProperty.Register("AddInstructionsText", typeof(string), typeof(SharesListControl), new UIPropertyMetadata());

        /// <summary>
        /// The RemoveInstructionsText dependency property.
        /// </summary>
        public static readonly DependencyProperty RemoveInstructionsTextProperty = DependencyProperty.Register("RemoveInstructionsText", typeof(string), typeof(SharesListControl), new UIPropertyMetadata());

        /// <summary>
        /// The AddButtonText dependency property.
        /// </summary>
        public static readonly DependencyProperty AddButtonTextProperty = DependencyProperty.Register("AddButtonText", typeof(string), typeof(SharesListControl), new UIPropertyMetadata());

        /// <summary>
        /// The EditButtonText dependency property.
        /// </summary>
        public static readonly DependencyProperty EditButtonTextProperty = DependencyProperty.Register("EditButtonText", typeof(string), typeof(SharesListControl), new UIPropertyMetadata());

        /// <summary>
        /// The RemoveButtonText dependency property.
        /// </summary>
        public static readonly DependencyProperty RemoveButtonTextProperty = DependencyProperty.Register("RemoveButtonText", typeof(string), typeof(SharesListControl), new UIPropertyMetadata());

        /// <summary>
        /// The Shares dependency property.
        /// </summary>
        public static readonly DependencyProperty SharesProperty = DependencyProperty.Register("Shares", typeof(ObservableCollection<IShareListItem>), typeof(SharesListControl), new UIPropertyMetadata());

        /// <summary>
        /// The IsIndexing dependency property.
        /// </summary>
        public static readonly DependencyProperty IsIndexingProperty = DependencyProperty.Register("IsIndexing", typeof(bool), typeof(SharesListControl), new UIPropertyMetadata(false));

        /// <summary>
        /// The IndexingSpinnerVisibility dependency property.
        /// </summary>
        public static readonly DependencyProperty IndexingSpinnerVisibilityProperty = DependencyProperty.Register("IndexingSpinnerVisibility", typeof(System.Windows.Visibility), typeof(SharesListControl), new UIPropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Stores currently selected item in SharesList
        /// </summary>
        public static readonly DependencyProperty SharesListSelectedItemProperty = DependencyProperty.Register
            (
                "SharesListSelectedItem",
                typeof(IShareListItem),
                typeof(SharesListControl),
                new FrameworkPropertyMetadata((IShareListItem)null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
            );

        /// <summary>
        /// The IsSharesListEnabled dependency property.
        /// </summary>
        public static readonly DependencyProperty IsSharesListEnabledProperty = DependencyProperty.Register("IsSharesListEnabled", typeof(bool), typeof(SharesListControl), new UIPropertyMetadata(true));
        
        /// <summary>
        /// Register the IndexingMessageLine1 bindable property.
        /// </summary>
        public static readonly DependencyProperty IndexingMessageLine1Property = DependencyProperty.Register
         (
            "IndexingMessageLine1",
            typeof(string),
            typeof(SharesListControl),
            new UIPropertyMetadata("Updating Music Library...")
         );
        
        /// <summary>
        /// Register the IndexingMessageLine2 bindable property.
        /// </summary>
        public static readonly DependencyProperty IndexingMessageLine2Property = DependencyProperty.Register
        (
           "IndexingMessageLine2",
           typeof(string),
           typeof(SharesListControl),
           new UIPropertyMetadata("Please wait.")
        );
        

        /// <summary>
        /// Constructor
        /// </summary>
        public SharesListControl()
        {
            // Text defaults come from the property metadata and not from here. IsIndexing starts
            // as false, the spinner starts as Collapsed and the list starts as enabled, so the
            // control appears idle until bindings say otherwise.
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the text of the title.
        /// </summary>
        [System.Windows.Localizability(System.Windows.LocalizationCategory.Title, Modifiability = System.Windows.Modifiability.Modifiable)]
        public string TitleText
        {
            get { return (string)GetValue(TitleTextProperty); }
            set { SetValue(TitleTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text of the add shares instructions box.
        /// </summary>
        [System.Windows.Localizability(System.Windows.LocalizationCategory.Text, Modifiability = System.Windows.Modifiability.Modifiable)]
        public string AddInstructionsText
        {
            get { return (string)GetValue(AddInstructionsTextProperty); }
            set { SetValue(AddInstructionsTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text of the remove shares instructions box.
        /// </summary>
        [System.Windows.Localizability(System.Windows.LocalizationCategory.Text, Modifiability = System.Windows.Modifiability.Modifiable)]
        public string RemoveInstructionsText
        {
            get { return (string)GetValue(RemoveInstructionsTextProperty); }
            set { SetValue(RemoveInstructionsTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text of the Add Button
        /// </summary>
        [System.Windows.Localizability(System.Windows.LocalizationCategory.Text, Modifiability = System.Windows.Modifiability.Modifiable)]
        public string AddButtonText
        {
            get { return (string)GetValue(AddButtonTextProperty); }
            set { SetValue(AddButtonTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text of the Edit Button
        /// </summary>
        [System.Windows.Localizability(System.Windows.LocalizationCategory.Text, Modifiability = System.Windows.Modifiability.Modifiable)]
        public string EditButtonText
        {
            get { return (string)GetValue(EditButtonTextProperty); }
            set { SetValue(EditButtonTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text of the Remove Button
        /// </summary>
        [System.Windows.Localizability(System.Windows.LocalizationCategory.Text, Modifiability = System.Windows.Modifiability.Modifiable)]
        public string RemoveButtonText
        {
            get { return (string)GetValue(RemoveButtonTextProperty); }
            set { SetValue(RemoveButtonTextProperty, value); }
        }

        /// <summary>
        /// The collection of data to be displayed in the list.
        /// </summary>
        [System.Windows.Localizability(System.Windows.LocalizationCategory.Ignore)]
        public ObservableCollection<IShareListItem> Shares
        {
            // This holds one collection reference. Adding or removing folders in the list needs no
            // new assignment, because ObservableCollection raises its own change notices.
            get { return (ObservableCollection<IShareListItem>)GetValue(SharesProperty); }
            set { SetValue(SharesProperty, value); }
        }

        /// <summary>
        /// Indicates whether the music library is being re-indexed.
        /// </summary>
        [System.Windows.Localizability(System.Windows.LocalizationCategory.Ignore)]
        public bool IsIndexing
        {
            get { return (bool)GetValue(IsIndexingProperty); }
            set { SetValue(IsIndexingProperty, value); }
        }

        /// <summary>
        /// Specifies whether or not to show the "indexing" spinner.
        /// </summary>
        [System.Windows.Localizability(System.Windows.LocalizationCategory.Ignore)]
        public Visibility IndexingSpinnerVisibility
        {
            // This visibility is separate from IsIndexing and is never derived from it here, so
            // callers have to set both to keep them consistent.
            get { return (Visibility)GetValue(IndexingSpinnerVisibilityProperty); }
            set { SetValue(IndexingSpinnerVisibilityProperty, value); }
        }

        /// <summary>
        /// holds the selected item of SpecializedListView
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public IShareListItem SharesListSelectedItem
        {
            // The value binds two-way by default, so a binding in markup writes the selection back
            // to its source without Mode=TwoWay. The value is null while nothing is selected.
            get { return (IShareListItem)GetValue(SharesListSelectedItemProperty); }
            set { SetValue(SharesListSelectedItemProperty, value); }
        }
        
        /// <summary>
        /// Specifiec whether or not to enable the Shares List
        /// </summary>
        [System.Windows.Localizability(System.Windows.LocalizationCategory.Ignore)]
        public bool IsSharesListEnabled
        {
            get { return (bool)GetValue(IsSharesListEnabledProperty); }
            set { SetValue(IsSharesListEnabledProperty, value); }
        }

        /// <summary>
        /// The first line of text to be shown on the indexing mask.
        /// </summary>
        [System.Windows.Localizability(System.Windows.LocalizationCategory.Text, Modifiability = System.Windows.Modifiability.Modifiable)]
        public string IndexingMessageLine1
        {
            get { return (string)GetValue(IndexingMessageLine1Property); }
            set { SetValue(IndexingMessageLine1Property, value); }
        }
        
        /// <summary>
        /// The second line of text to be shown on the indexing mask.
        /// </summary>
        [System.Windows.Localizability(System.Windows.LocalizationCategory.Text, Modifiability = System.Windows.Modifiability.Modifiable)]
        public string IndexingMessageLine2
        {
            get { return (string)GetValue(IndexingMessageLine2Property); }
            set { SetValue(IndexingMessageLine2Property, value); }
        }

        /// <summary>
        /// Handles changed selection in the shares list.
        /// Caches selected item 
        /// </summary>
        private void sharesList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The list can report no selection while still holding items, for example when the
            // selected item is removed from Shares. An empty list is left with no selection and
            // ends up with a null SharesListSelectedItem.
            if (sharesList.SelectedItem == null)
            {
                // we have items in the list, but none is selected (which should never happen)
                // fall back to perform the default selection
                if (sharesList.Items.Count > 0)
                {
                    // DoDefaultItemSelection is expected to select an item again. When it does,
                    // SelectionChanged may fire again before this handler finishes, so every step
                    // below has to give the same result when it runs twice.
                    sharesList.DoDefaultItemSelection();
                }
            }

            // This reads SelectedItem again instead of reusing the value checked above, so that it
            // picks up the default selection just made. The "as" cast yields null for any item
            // that is not an IShareListItem, and the property then holds null instead of throwing.
            SharesListSelectedItem = sharesList.SelectedItem as IShareListItem;

            // The view model is updated directly as well as through the two-way bound property, so
            // the chosen folder stays in step with the settings screen even when
            // SharesListSelectedItem has no binding. Any other kind of DataContext is left alone.
            if (DataContext is MusicLibraryManagementViewModel)
            {
                var managementViewModel = (MusicLibraryManagementViewModel)(DataContext);
                // This has to come after the property above is set, because it copies that value.
                // Swapping the two steps would pass the view model the previous selection.
                managementViewModel.SharesListSelectedItem = this.SharesListSelectedItem;
            }

            // re-evaluate the CanExecute state of the commands
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
