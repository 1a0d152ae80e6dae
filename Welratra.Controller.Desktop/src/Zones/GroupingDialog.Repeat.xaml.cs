/*
 * A modal dialog for choosing which zone players form a group, bound to a ZoneGroupingViewModel
 * that the constructor first prepares from the group being edited. Closing with a true
 * DialogResult does three things in order. It checks the selection, asking for confirmation when
 * no player is selected. If the selection would produce more than one proposed group, it opens
 * GroupingMusicPicker, which does the grouping itself. Otherwise it calls DoGrouping directly. The
 * flags inClosing and forceClose are shared by OnClosing and CloseIfNotAlreadyClosing, so a close
 * request that arrives mid-close becomes a forced close instead of a nested Close call.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Zones
{
    /// <summary>
    /// Interaction logic for GroupingDialog.xaml
    /// </summary>
    public partial class GroupingDialog : CommonDialogWindow, IModalDialogWithModalClosing
    {
        /// <summary>
        /// True while OnClosing runs. CloseIfNotAlreadyClosing reads it to decide between calling
        /// Close and only flagging forceClose.
        /// </summary>
        private bool inClosing;
        /// <summary>
        /// Lets the current close go ahead even when cancel was set. It is set by a close request
        /// during OnClosing or by a confirmed music picker, and is reset at the end of OnClosing.
        /// </summary>
        private bool forceClose;
        /// <summary>
        /// Kept so that ProposedZoneGroupsInvalidated can close the picker while it is shown from
        /// OnClosing.
        /// </summary>
        private GroupingMusicPicker musicPicker;

        /// <summary>
        /// Interaction logic for GroupingDialog.xaml
        /// </summary>
        public GroupingDialog(ZoneGroupingViewModel zoneGroupingViewModel, ZoneGroupViewModel zoneGroupViewModel)
        {
            InitializeComponent();
            zoneGroupingViewModel.ZoneGroupInvalidated += ZoneGroupViewmodel_ZoneGroupInvalidated;
            zoneGroupingViewModel.ProposedZoneGroupsInvalidated += ZoneGroupViewModel_ProposedZoneGroupsInvalidated;

            // OnClosing clears this again when the close goes ahead, and GroupingMusicPicker
            // replaces it with itself while it is open.
            zoneGroupingViewModel.ResourceFinder = this;

            // This runs before DataContext is assigned, so the bindings first evaluate against the
            // already prepared view model.
            zoneGroupingViewModel.InitializeWithZoneGroup(zoneGroupViewModel);
            DataContext = zoneGroupingViewModel;

        }

        private void ZoneGroupViewmodel_ZoneGroupInvalidated(object sender, EventArgs e)
        {
            // If the edited group becomes invalid, the dialog closes. If a close is already in
            // progress, forceClose is set instead.
            this.CloseIfNotAlreadyClosing();
        }

        private void ZoneGroupViewModel_ProposedZoneGroupsInvalidated(object sender, EventArgs e)
        {
            // Closing the picker makes its ShowDialog call in OnClosing return. Setting the field
            // to null makes the check that follows it compute forceClose as false, so this dialog
            // stays open.
            if (musicPicker != null && musicPicker.IsVisible)
            {
                musicPicker.CloseIfNotAlreadyClosing();
                musicPicker = null;
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Window.Closing"></see> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.ComponentModel.CancelEventArgs"></see> that contains the event data.
        /// </param>
        protected override void OnClosing(CancelEventArgs e)
        {
            ZoneGroupingViewModel zoneGroupingViewModel = DataContext as ZoneGroupingViewModel;
            if (zoneGroupingViewModel != null)
            {
                // When we are closing and a modal MessageWindow is shown by a ViewModel,
                // we don't want the ViewModel to close this UserControl inside MessageWindow.Show.
                this.inClosing = true;
                // Becomes true when the user declines the empty-selection prompt, or after the
                // music picker has been shown.
                bool cancel = false;

                // Only a confirming close is validated and grouped; any other close skips straight
                // to the final checks.
                if (DialogResult == true)
                {
                    // With zero selected players, a Yes/No prompt appears; answering No keeps the
                    // dialog open.
                    if (zoneGroupingViewModel.SelectedZonePlayerCount == 0)
                    {
                        string title = TryFindResource("NO_ZONES_TITLE") as string;
                        string text = TryFindResource("NO_ZONES_TEXT") as string;
                        MessageBoxResult result = MessageWindow.Show(this, text, title, MessageBoxButton.YesNo);
                        if (result == MessageBoxResult.No)
                        {
                            cancel = true;
                        }
                    }

                    // A forced close requested during the prompt skips the grouping step entirely.
                    if (!forceClose && !cancel)
                    {
                        // With, say, 3 proposed groups, the picker runs DoGrouping itself. This
                        // dialog's close is cancelled first and is re-enabled only through
                        // forceClose.
                        if (zoneGroupingViewModel.ProposedZoneGroupViewModels.Count > 1)
                        {
                            musicPicker = new GroupingMusicPicker(zoneGroupingViewModel);
                            musicPicker.Owner = this;
                            musicPicker.ShowDialog();
                            cancel = true;
                            // If the picker returns DialogResult true, forceClose becomes true,
                            // the test below fails, and this dialog closes. If the picker is
                            // cancelled or was set to null, this dialog stays open.
                            forceClose = musicPicker != null && (bool)(musicPicker.DialogResult.HasValue) && (bool)musicPicker.DialogResult;
                        }
                        else
                        {
                            zoneGroupingViewModel.DoGrouping();
                        }
                    }
                }

                // Cancelling also clears inClosing here, so later invalidations call Close again
                // rather than only setting the flag.
                if (cancel && !forceClose)
                {
                    this.inClosing = false;
                    e.Cancel = true;
                }
                else
                {
                    // The close will proceed, so the view model stops using this window to find
                    // resources.
                    zoneGroupingViewModel.ResourceFinder = null;
                }
            }
            base.OnClosing(e);
            // Reset after base.OnClosing so the next close attempt starts with no forced state.
            this.forceClose = false;
            this.inClosing = false;
        }

        /// <summary>
        /// Will close the dialog if not already in a closing state otherwise, will flag for a forced close
        /// </summary>
        public void CloseIfNotAlreadyClosing()
        {
            // While OnClosing is running, for example during a MessageWindow, a nested Close is
            // avoided and only forceClose is recorded.
            if (!inClosing)
            {
                this.Close();
            }
            else
            {
                forceClose = true;
            }
        }
        
        /// <summary>
        /// Clears IsInGroup on every listed player. The click is reported to app reporting even
        /// when there is no view model.
        /// </summary>
        private void unselectAllButton_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as ZoneGroupingViewModel;
            if (viewModel != null)
            {
                foreach (var p in viewModel.GroupingZonePlayerViewModels)
                {
                    p.IsInGroup = false;
                }
            }
            sclib.getAppReportingInstance().interaction(
                SCIAppReporting.SCInteractionID.SC_INTERACTION_CLICK,
                SCIAppReporting.SCViewID.SC_VIEW_GROUP_ROOMS,
                SCIAppReporting.SCViewComponentID.SC_VIEW_COMPONENT_SELECT_NONE);
        }

        /// <summary>
        /// Sets IsInGroup on every listed player, then reports the click in the same way as the
        /// clear-all handler.
        /// </summary>
        private void selectAllButton_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as ZoneGroupingViewModel;
            if (viewModel != null)
            {
                foreach (var p in viewModel.GroupingZonePlayerViewModels)
                {
                    p.IsInGroup = true;
                }
            }
            sclib.getAppReportingInstance().interaction(
                SCIAppReporting.SCInteractionID.SC_INTERACTION_CLICK,
                SCIAppReporting.SCViewID.SC_VIEW_GROUP_ROOMS,
                SCIAppReporting.SCViewComponentID.SC_VIEW_COMPONENT_SELECT_ALL);
        }
    }

    /// <summary>
    /// A one-way multi-value converter. It expects bindings in this order: default value, a
    /// no-zones flag, a proposed-group count, a TV-sound flag, the no-zones text and the
    /// zone-groups text. A wrong count or type throws ArgumentException.
    /// </summary>
    public class GroupingDialogNowPlayingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type type, object parameter,
            System.Globalization.CultureInfo culture) {
            if (values.Length != 6)
                throw new System.ArgumentException("Six values are expected.", "values");

            object defaultValue = values[0];
            bool noZoneSelected;
            int proposedGroupsCount;
            bool tvSoundWithoutPlaybarSelected;
            object noZoneText = values[4];
            object zoneGroupsText = values[5];

            if (values[1] is bool)
                noZoneSelected = (bool)values[1];
            else
                throw new System.ArgumentException("value[1] should be a boolean (NoZonesSelected");

            if (values[2] is int)
                proposedGroupsCount = (int)values[2];
            else
                throw new System.ArgumentException("value[2] should be a int (ProposedZoneGroupViewModels.Count)");

            if (values[3] is bool)
                tvSoundWithoutPlaybarSelected = (bool)values[3];
            else
                throw new System.ArgumentException("value[3] should be a bool (TVSoundWithoutPlaybarSelected)");

            
            // Either flag takes priority. For example, noZoneSelected true with a count of 3 still
            // returns noZoneText.
            if (noZoneSelected || tvSoundWithoutPlaybarSelected)
                return noZoneText;
            
            // A count of 2 returns zoneGroupsText; a count of 1 or 0 falls through to the default
            // value.
            if (values[2] != null && proposedGroupsCount > 1)
                return zoneGroupsText;

            return defaultValue;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Only Convert is supported, so bindings using this converter must be one-way.
            throw new NotImplementedException();
        }
    }
}
