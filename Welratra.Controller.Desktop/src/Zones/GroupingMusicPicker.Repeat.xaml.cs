/*
 * A modal dialog, opened from GroupingDialog, that lists the proposed zone groups. Picking one
 * enables OK, and a confirming close makes that group the view model's ZoneGroupViewModel and then
 * calls DoGrouping. The constructor subscribes to PropertyChanged on each proposed group, and the
 * dialog closes itself when any group's players become invalid.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.Zones
{
    /// <summary>
    /// Interaction logic for GroupingMusicPicker.xaml
    /// </summary>
    public partial class GroupingMusicPicker : CommonDialogWindow, IModalDialogWithModalClosing
    {
        /// <summary>
        /// Captured at construction; only the groups present at that point are subscribed to.
        /// </summary>
        private ObservableCollection<ZoneGroupViewModel> proposedGroups;

        /// <summary>
        /// The first selected list item, recorded on each selection change and used by OnClosing.
        /// </summary>
        private ZoneGroupViewModel selectedZoneGroup;
        /// <summary>
        /// Interaction logic for GroupingMusicPicker.xaml
        /// </summary>
        public GroupingMusicPicker(ZoneGroupingViewModel zoneGroupingViewModel)
        {
            InitializeComponent();
            zoneGroupingViewModel.ResourceFinder = this;
            DataContext = zoneGroupingViewModel;
            proposedGroups = zoneGroupingViewModel.ProposedZoneGroupViewModels;
            foreach (var group in proposedGroups)
            {
                group.PropertyChanged += ProposedGroups_PropertyChanged;
            }
            GroupsNowPlayingListView.ItemsSource = proposedGroups;
            // OK stays disabled until the selection-changed handler sees at least one selected
            // item.
            OkButtonEnabled = false;
        }

        private void GroupsNowPlayingListView_SelectionChanged(object sender, EventArgs args)
        {
            OkButtonEnabled = GroupsNowPlayingListView.SelectedItems.Count > 0;
            ZoneGroupingViewModel zoneGroupingViewModel = DataContext as ZoneGroupingViewModel;

            //If we have valid proposed groups, we can also update the derived model
            if (zoneGroupingViewModel != null && proposedGroups != null && GroupsNowPlayingListView.SelectedItems.Count > 0)
            {
                // When several items are selected, only the first one becomes the group to apply.
                selectedZoneGroup = (ZoneGroupViewModel) GroupsNowPlayingListView.SelectedItems[0];
            }
        }

        private void ProposedGroups_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            ZoneGroupViewModel zoneGroupViewModel = sender as ZoneGroupViewModel;

            // Every property change re-checks validity. Close is called without setting
            // DialogResult, so OnClosing does no grouping.
            if (zoneGroupViewModel != null && !zoneGroupViewModel.ZonePlayerViewModels.IsValid)
                this.Close();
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
                if (DialogResult == true)
                {
                    // The chosen group must be assigned before DoGrouping, which runs against the
                    // view model's current ZoneGroupViewModel.
                    zoneGroupingViewModel.ZoneGroupViewModel = selectedZoneGroup;
                    zoneGroupingViewModel.DoGrouping();
                }
            }
            base.OnClosing(e);
        }

        public void CloseIfNotAlreadyClosing()
        {
            // There is no re-entrancy guard here; every call goes straight to Close.
            this.Close();
        }
    }
}
