/*
 * Lets the user pick the name a queue is saved under, either by typing a new name or by choosing
 * an existing playlist. The text box and the playlist list are kept in step by two change
 * handlers, and flags stop each handler's changes from undoing the other's. After the dialog
 * closes, callers read the chosen name and id; an empty id means a typed name that matched no
 * existing playlist. Closing with a positive result asks for confirmation when the name already
 * exists, and Cancel keeps the dialog open. CloseIfNotAlreadyClosing lets outside code close the
 * dialog even while that confirmation is showing.
 */
namespace Welratra.Controller.Desktop.Browse
{
    using Welratra.Controller.Desktop.SCLib;
    using Welratra.Controller.Desktop.SCLib.ViewModel;
    using Welratra.Controller.Desktop.Utilities;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for SaveQueueDialog.xaml
    /// </summary>
    public partial class SaveQueueDialog : CommonDialogWindow, IModalDialogWithModalClosing
    {
        /// <summary>
        /// The default is null; with no validator attached, the text handler falls back to
        /// requiring non-empty text.
        /// </summary>
        public static readonly DependencyProperty InputValidatorProperty = DependencyProperty.Register("InputValidator", typeof(StringInputWrapper), typeof(SaveQueueDialog), new UIPropertyMetadata(null));

        /// <summary>
        /// This is the same list used as the list box's ItemsSource; OnClosing searches it for an
        /// exact, case-sensitive name match to decide whether to ask before overwriting.
        /// </summary>
        private List<PlaylistWrapper> playlists;
        /// <summary>
        /// True while SelectionChanged writes the selected name into the text box, so the
        /// TextChanged this raises is ignored instead of clearing the selection it came from.
        /// </summary>
        private bool selectionChanging;
        /// <summary>
        /// Set when typed text matched a playlist and the text handler selected it, so
        /// SelectionChanged keeps the typed text (e.g. "jazz") instead of replacing it with the
        /// item's own "Jazz".
        /// </summary>
        private bool isMatchingType;
        /// <summary>
        /// True only while OnClosing runs; CloseIfNotAlreadyClosing reads it to avoid starting a
        /// second close.
        /// </summary>
        private bool inClosing;
        /// <summary>
        /// Records a close request that arrived during OnClosing, so that pending close finishes
        /// with a false result.
        /// </summary>
        private bool forceClose = false;

        public SaveQueueDialog(string SuggestedName, List<PlaylistWrapper> playlists, StringInputWrapper validator)
        {
            this.InputValidator = validator;
            InitializeComponent();
            this.OkButtonEnabled = false;
            this.playlists = playlists;
            this.ExistingPlaylists.ItemsSource = playlists;
            this.ExistingPlaylists.SelectedIndex = -1;
            // Setting Text raises CurrentPlaylist_TextChanged, which validates the suggested name,
            // sets the OK state and selects a matching playlist; the check below fills the name
            // only when nothing was selected.
            this.CurrentPlaylist.Text = SuggestedName;
            if (this.ExistingPlaylists.SelectedItem == null)
            {
                this.ChosenPlaylistName = SuggestedName;
            }

            this.Loaded += new RoutedEventHandler(SaveQueueDialog_Loaded);
        }

        private void SaveQueueDialog_Loaded(object sender, RoutedEventArgs e)
        {
            DoHighlighting();
        }

        private void ExistingPlaylists_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Find out what playlist has been selected by the scroller and set it to the current playlist text
            if (this.ExistingPlaylists.SelectedItem != null)
            {
                this.selectionChanging = true;
                if (!this.isMatchingType)
                {
                    this.CurrentPlaylist.Text = this.ExistingPlaylists.SelectedItem.ToString();
                }
                else
                {
                    this.isMatchingType = false;
                }

                // Name and Id come from the item, so choosing an existing playlist reports its id,
                // while typed names clear the id in the text handler.
                PlaylistWrapper item = this.ExistingPlaylists.SelectedItem as PlaylistWrapper;
                if (item != null)
                {
                    this.chosenPlaylistName = item.Name;
                    this.chosenPlaylistId = item.Id;
                }

                this.OkButtonEnabled = true;
                this.selectionChanging = false;
            }
            else
            {
                //the OK button is only available when there is an existing queue that we can save. You can't save your playlist to a blank name
                this.OkButtonEnabled = false;
            }
        }

        private void CurrentPlaylist_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!this.selectionChanging)
            {
                this.isMatchingType = false;
                // Clearing the selection fires SelectionChanged with no item, which disables OK;
                // validation runs afterwards, so its result is the one that stands.
                this.ExistingPlaylists.SelectedIndex = -1;
                if (this.InputValidator != null)
                {
                    this.InputValidator.SetString(this.CurrentPlaylist.Text);
                    this.OkButtonEnabled = this.InputValidator.IsValid;
                }
                else
                {
                    if (string.IsNullOrEmpty(this.CurrentPlaylist.Text))
                    {
                        this.OkButtonEnabled = false;
                    }
                    else
                    {
                        this.OkButtonEnabled = true;
                    }
                }

                // Only a valid name replaces the chosen name and id; invalid text leaves the last
                // valid choice in place.
                if (this.OkButtonEnabled)
                {
                    this.chosenPlaylistName = this.CurrentPlaylist.Text;
                    this.chosenPlaylistId = string.Empty;
                }

                //Find out if the current text matches a specific playlist so we know to set the scroller to that playlist
                int index = 0;
                if (this.ExistingPlaylists.ItemsSource != null)
                {
                    foreach (PlaylistWrapper pl in this.ExistingPlaylists.ItemsSource)
                    {
                        // The comparison ignores case: with "Rock" and "Jazz" listed, typing
                        // "jazz" selects index 1, and SelectionChanged then reports "Jazz" and its
                        // id.
                        if (pl != null && pl.Name.ToLowerInvariant() == this.CurrentPlaylist.Text.ToLowerInvariant())
                        {
                            this.isMatchingType = true;
                            this.ExistingPlaylists.SelectedIndex = index;
                            break;
                        }

                        index++;
                    }
                }
            }
        }

        //Double clicking will dismiss the dialog
        private void ExistingPlaylists_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A left double click with a selection sets DialogResult to true, so OnClosing still
            // runs the overwrite check.
            if (this.ExistingPlaylists.SelectedIndex != -1 && e.ChangedButton == MouseButton.Left)
            {
                this.DialogResult = true;
                this.Close();
            }
        }

        public string ChosenPlaylistName
        {
            get { return this.chosenPlaylistName; }
            private set { this.chosenPlaylistName = value; }
        }
        private string chosenPlaylistName = string.Empty;

        public string ChosenPlaylistId
        {
            get { return this.chosenPlaylistId; }
        }
        private string chosenPlaylistId = string.Empty;

        [Localizability(LocalizationCategory.Ignore)]
        public StringInputWrapper InputValidator
        {
            get { return (StringInputWrapper)GetValue(InputValidatorProperty); }
            set { SetValue(InputValidatorProperty, value); }
        }

        /// <summary>
        /// This is called on Loaded; focusing the box and selecting all its text lets typing
        /// replace the suggested name at once.
        /// </summary>
        internal void DoHighlighting()
        {
            if (this.CurrentPlaylist != null)
            {
                this.CurrentPlaylist.Focus();
                this.CurrentPlaylist.SelectAll();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            this.inClosing = true;

            bool cancelClose = false;

            if (this.DialogResult ?? false) //This implicitly checks for null; null gets treated as "false"
            {
                // Check if playlist name already exists and if user want's to replace it
                // If yes, then allow overwriting
                // If not, stay inside the playlist save dialog
                bool playlistExist = false;
                // This exact comparison finds names picked from the list, because SelectionChanged
                // copies the item's own Name.
                foreach (PlaylistWrapper wrapper in this.playlists)
                {
                    if (wrapper != null && wrapper.Name == this.ChosenPlaylistName)
                    {
                        playlistExist = true;
                        break;
                    }
                }

                if (playlistExist)
                {
                    string title = this.TryFindResource("PLAYLIST_EXISTS_TITLE") as string;

                    string invalidMessage = this.TryFindResource("PLAYLIST_EXISTS_TEXT_FORMAT") as string;
                    if (invalidMessage != null)
                    {
                        invalidMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, invalidMessage, this.ChosenPlaylistName);
                    }

                    string okButtonText = this.TryFindResource("PLAYLIST_EXISTS_OK_BUTTON") as string;

                    // If the resources are missing, the message and button label stay null, and
                    // the title falls back to empty.
                    var messageWindow = new MessageWindow
                    {
                        Owner = this,
                        Message = invalidMessage,
                        Title = title ?? "",
                        Heading = null,
                        OkButtonLabel = okButtonText,
                        Button = MessageBoxButton.OKCancel,
                        ImageIcon = MessageBoxImage.None,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    };
                    this.SetOwnedWindow(messageWindow);

                    // This blocks until the user answers; Cancel keeps the dialog open to pick
                    // another name, and any other answer lets the close go on.
                    MessageBoxResult messageBoxResult = MessageWindow.Show(messageWindow);
                    if (messageBoxResult == MessageBoxResult.Cancel)
                    {
                        cancelClose = true;
                    }
                }

                // A forced close (CloseIfNotAlreadyClosing called while the prompt was open) or a
                // declined overwrite turns the result to false.
                if (this.forceClose || cancelClose)
                {
                    this.DialogResult = false;
                }
            }

            // A forced close wins: the window closes even if the user chose Cancel in the prompt.
            if (cancelClose && !this.forceClose)
            {
                e.Cancel = true;
            }

            base.OnClosing(e);
            // after closing the window, this property should not be true anymore
            this.forceClose = false;
            this.inClosing = false;
        }

        /// <summary>
        /// During OnClosing, such as while the overwrite prompt is open, Close is not called again;
        /// the flag makes the running OnClosing finish with a false result. Otherwise Close is
        /// called, which runs OnClosing as usual.
        /// </summary>
        public void CloseIfNotAlreadyClosing()
        {
            if (this.inClosing)
            {
                this.forceClose = true;
            }
            else
            {
                this.Close();
            }
        }
    }
}
