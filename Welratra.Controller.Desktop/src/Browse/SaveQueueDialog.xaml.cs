/*
 * Runs a modal dialog that names a playlist to save, either by typing a new name or by picking an
 * existing playlist from a list. Typing and selecting drive each other: a typed name that matches
 * an existing playlist, ignoring case, selects it, and selecting an item copies its name into the
 * text box. Two flags stop the two handlers from undoing each other's work. The caller reads
 * ChosenPlaylistName and ChosenPlaylistId after the dialog closes. OnClosing asks for confirmation
 * before reusing an existing name, and CloseIfNotAlreadyClosing can force the dialog shut while
 * that question is open.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.Browse
{
    public partial class SaveQueueDialog : CommonDialogWindow, IModalDialogWithModalClosing
    {
        private String chosenPlaylistName = String.Empty;
        private String chosenPlaylistId = String.Empty;
        private List<PlaylistWrapper> playlists;
        /// <summary>
        /// Set while the selection handler writes the text box, so that TextChanged ignores this
        /// edit made by code.
        /// </summary>
        private bool selectionChanging;
        /// <summary>
        /// Set when TextChanged selects a matching item, so that the selection handler keeps the
        /// text as the user typed it.
        /// </summary>
        private bool isMatchingType;
        private bool inClosing;
        /// <summary>
        /// Set by CloseIfNotAlreadyClosing during OnClosing, so that the close in progress
        /// completes with DialogResult false instead of being cancelled.
        /// </summary>
        private bool forceClose;
        public static readonly DependencyProperty InputValidatorProperty =
                DependencyProperty.Register("InputValidator", typeof(StringInputWrapper), typeof(SaveQueueDialog),
                    new UIPropertyMetadata()
                );
        public String ChosenPlaylistName
        {
            get
            {
                return chosenPlaylistName;
            }
            private set
            {
                chosenPlaylistName = value;
            }
        }
        /// <summary>
        /// Empty for a newly typed name. It holds the wrapper's Id only after an existing playlist
        /// is selected.
        /// </summary>
        public String ChosenPlaylistId
        {
            get
            {
                return chosenPlaylistId;
            }
        }

        [LocalizabilityAttribute(LocalizationCategory.Ignore)]
        public StringInputWrapper InputValidator
        {
            get
            {
                return (StringInputWrapper)GetValue(InputValidatorProperty);
            }
            set
            {
                SetValue(InputValidatorProperty, value);
            }
        }

        public SaveQueueDialog(String SuggestedName, List<PlaylistWrapper> playlists, StringInputWrapper validator)
        {
            InputValidator = validator;
            InitializeComponent();
            // Enable or disable Ok button for a new and empty playlist name
            OkButtonEnabled = false;
            this.playlists = playlists;
            ExistingPlaylists.ItemsSource = playlists;
            ExistingPlaylists.SelectedIndex = -1;

            CurrentPlaylist.Text = SuggestedName;
            // Adopts the suggested name only when no existing playlist is selected at this point.
            if (ExistingPlaylists.SelectedItem == null)
            {
                ChosenPlaylistName = SuggestedName;
            }

            // Focuses and selects the suggested text once the window loads, so the first keystroke
            // replaces it.
            this.Loaded += (sender,e) => DoHighlighting();
        }

        private void ExistingPlaylists_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Enable Ok button if there is an item selected in the listbox
            if (ExistingPlaylists.SelectedItem != null)
            {
                selectionChanging = true;
                // For example, typing "rock" while "Rock" exists selects that item from
                // TextChanged, and the text stays "rock". A selection made by the user replaces
                // the text with the item's ToString.
                if (isMatchingType == false)
                {
                    CurrentPlaylist.Text = ExistingPlaylists.SelectedItem.ToString();
                }
                else
                {
                    isMatchingType = false;
                }

                PlaylistWrapper wrapper = ExistingPlaylists.SelectedItem as PlaylistWrapper;
                if (wrapper != null)
                {
                    chosenPlaylistName = wrapper.Name;
                    chosenPlaylistId = wrapper.Id;
                }

                OkButtonEnabled = true;
                selectionChanging = false;
            }
            else
            {
                OkButtonEnabled = false;
            }
        }

        private void CurrentPlaylist_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (selectionChanging == false)
            {
                isMatchingType = false;
                // Clearing the selection fires the selection handler, which disables Ok. The
                // checks below then work out Ok again from the text alone.
                ExistingPlaylists.SelectedIndex = -1;
                // Enable Ok button if there is text in the text box
                if (InputValidator != null)
                {
                    InputValidator.SetString(CurrentPlaylist.Text);
                    OkButtonEnabled = InputValidator.IsValid;
                }
                else if (String.IsNullOrEmpty(CurrentPlaylist.Text))
                {
                    OkButtonEnabled = false;
                }
                else
                {
                    OkButtonEnabled = true;
                }
                // A valid typed name counts as a new playlist with an empty id. If the loop below
                // finds a match, the selection handler overwrites the name and id with the
                // existing playlist's.
                if (OkButtonEnabled == true)
                {
                    chosenPlaylistName = CurrentPlaylist.Text;
                    chosenPlaylistId = String.Empty;
                }
                // Highlight if typed name matches an existing name
                int i = 0;
                if (ExistingPlaylists.ItemsSource != null)
                {
                    foreach (var item in ExistingPlaylists.ItemsSource)
                    {
                        var wrapper = item as PlaylistWrapper;
                        if (wrapper != null && wrapper.Name.ToLowerInvariant() == CurrentPlaylist.Text.ToLowerInvariant())
                        {
                            isMatchingType = true;
                            ExistingPlaylists.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }
                }
            }
        }

        private void ExistingPlaylists_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A left double-click on a selected item confirms the dialog, the same as pressing Ok.
            if (ExistingPlaylists.SelectedIndex != -1)
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    DialogResult = true;
                    Close();
                }
            }
        }

        // Accessibility
        internal void DoHighlighting()
        {
            if (CurrentPlaylist != null)
            {
                CurrentPlaylist.Focus();
                CurrentPlaylist.SelectAll();
            }
        }

	    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
	    {
			inClosing = true;
		    var replaceContainer = false;
			// The duplicate check runs only when the dialog was accepted.
			if(DialogResult == true)
            {
                var matchesExistingName = false;
                foreach (var playlist in playlists)
                {
                    // This comparison is exact and case-sensitive, unlike the matching done while
                    // typing.
                    if (playlist != null && playlist.Name == ChosenPlaylistName)
                    {
                        matchesExistingName = true;
                        break;
                    }
                }

                if(matchesExistingName==true)
                {
                    var title = TryFindResource("PLAYLIST_EXISTS_TITLE") as string;
                    var message = TryFindResource("PLAYLIST_EXISTS_TEXT_FORMAT") as string;
                    // The name is formatted into the message only when the resource was found.
                    if(message!=null)
                    {
                        message = String.Format(message, ChosenPlaylistName);
                    }
                    var okText = TryFindResource("PLAYLIST_EXISTS_OK_BUTTON") as string;
                    var dialog = new Utilities.MessageWindow()
                    {
                        Owner = this,
                        Message = message,
                        Title = title ?? "",
                        Heading = null,
                        OkButtonLabel = okText,
                        Button = System.Windows.MessageBoxButton.OKCancel,
                        ImageIcon = System.Windows.MessageBoxImage.None,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    };
                    this.SetOwnedWindow(dialog);
                    var dialogResult = Utilities.MessageWindow.Show(dialog);
                    // Cancel on the warning means the user wants a different name, so the dialog
                    // is kept open. Ok goes ahead with the existing name.
                    if (dialogResult == System.Windows.MessageBoxResult.Cancel)
                    {
                        replaceContainer = true;
                    }
                }

                // A forced close or a cancelled reuse never reports acceptance to the caller.
                if (forceClose == true || replaceContainer == true)
                {
                    DialogResult = false;
                }
            }

			// Only a cancelled reuse that was not forced stops the close.
			if (replaceContainer == true && forceClose == false)
            {
                e.Cancel = true;
            }
            base.OnClosing(e);
			// Resets both flags so the next close attempt starts from a clean state.
			forceClose = false;
            inClosing = false;
	    }

		/// <summary>
		/// During OnClosing, for example while the warning box is shown, this avoids a nested
		/// Close. It sets forceClose instead, so the close already running finishes with
		/// DialogResult false.
		/// </summary>
		public void CloseIfNotAlreadyClosing()
		{
			// Only close if not already closing, no reason to close if we are going to have our way anyway
			if (inClosing == false)
			{
				this.Close();
			}
			else
			{
				forceClose = true;
			}
		}
    }
}
