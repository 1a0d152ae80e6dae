/*
 * Lets the user choose one of the proposed zone groups; on accept, that group becomes the view
 * model's target and grouping runs. The constructor takes over the view model's resource finder,
 * lists ProposedZoneGroupViewModels, watches each group for property changes and starts with OK
 * disabled. If a watched group's players become invalid, the window closes itself. OnClosing acts
 * only when DialogResult is true, so a cancel or a self-close leaves the grouping untouched.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Welratra.Controller.Desktop.Utilities;
using Welratra.Controller.Desktop.SCLib.ViewModel;

namespace Welratra.Controller.Desktop.Zones
{
    /// <summary>
    /// Interaction logic for GroupingMusicPicker.xaml
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class GroupingMusicPicker : CommonDialogWindow, IModalDialogWithModalClosing
    {        
        /// <summary>
        /// The view model's own proposal collection; only groups present at construction get the
        /// PropertyChanged handler.
        /// </summary>
        private ObservableCollection<ZoneGroupViewModel> proposedGroups;
        /// <summary>
        /// The first selected row, read by OnClosing; it stays null until a row is selected, and OK
        /// remains disabled until then.
        /// </summary>
        private ZoneGroupViewModel selectedZoneGroup;

        public GroupingMusicPicker(ZoneGroupingViewModel zoneGroupingViewModel)
        {
            InitializeComponent();
            zoneGroupingViewModel.ResourceFinder = this;
            this.DataContext = zoneGroupingViewModel;
            this.proposedGroups = zoneGroupingViewModel.ProposedZoneGroupViewModels;
            foreach (var proposedGroup in this.proposedGroups)
            {
                proposedGroup.PropertyChanged += this.ProposedGroups_PropertyChanged;
            }

            this.GroupsNowPlayingListView.ItemsSource = this.proposedGroups;
            OkButtonEnabled = false;
        }

        #region Event Handlers
        
        private void GroupsNowPlayingListView_SelectionChanged(object sender, EventArgs args)
        {
            // OK follows whether anything is selected, but the stored group is not cleared when
            // the selection empties, so the last choice is kept.
            OkButtonEnabled = (this.GroupsNowPlayingListView.SelectedItems.Count > 0);
            if (this.DataContext is ZoneGroupingViewModel &&
                this.proposedGroups != null && 
                GroupsNowPlayingListView.SelectedItems.Count > 0)
            {
                this.selectedZoneGroup = (ZoneGroupViewModel)this.GroupsNowPlayingListView.SelectedItems[0];
            }
        }
        
        #endregion

        private void ProposedGroups_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            var group = sender as ZoneGroupViewModel;
            if (group != null && !group.ZonePlayerViewModels.IsValid)
            {
                // there are still props to get, validity may change, ui might get updated after this check,
                // in the meantime, 1 or fewer players might be in the group. OK to just close the group
                // picker in this case until the above mentioned temporal contention issues are fixed.
                this.Close();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            var zoneGroupingViewModel = this.DataContext as ZoneGroupingViewModel;
            if (zoneGroupingViewModel != null)
            {
                if (this.DialogResult == true)
                {
                    // The chosen group is assigned before DoGrouping so that grouping uses it.
                    zoneGroupingViewModel.ZoneGroupViewModel = this.selectedZoneGroup;
                    zoneGroupingViewModel.DoGrouping();
                }
            }

            base.OnClosing(e);
        }

        public void CloseIfNotAlreadyClosing()
        {
            // Closes directly, with no in-closing guard like the one in GroupingDialog.
            this.Close();
        }
    }
}
