/*
 * Hosts the room-grouping editor over a ZoneGroupingViewModel and turns an accepted close into a
 * grouping action. The constructor subscribes to the view model's two invalidation events,
 * registers this window as its resource finder and seeds it with the current group. When the user
 * accepts with more than one proposed group, OnClosing shows a GroupingMusicPicker modally, and
 * the window stays open unless the picker was accepted. With one or fewer proposed groups it calls
 * DoGrouping directly. The inClosing and forceClose flags let CloseIfNotAlreadyClosing, which the
 * invalidation handlers call, mark a running close as forced instead of calling Close again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;
using static Welratra.SCLib.Interop.SCIAppReporting;

namespace Welratra.Controller.Desktop.Zones
{
    /// <summary>
    /// Interaction logic for GroupingDialog.xaml
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class GroupingDialog : CommonDialogWindow, IModalDialogWithModalClosing
    {
        /// <summary>
        /// True only while OnClosing runs, so CloseIfNotAlreadyClosing can tell a request made
        /// during a close from a fresh one.
        /// </summary>
        private bool inClosing;
        /// <summary>
        /// When true, the close that OnClosing is handling goes through instead of being cancelled;
        /// it is reset at the end of every OnClosing.
        /// </summary>
        private bool forceClose;
        /// <summary>
        /// The picker opened from OnClosing; it is set to null when the proposed groups are
        /// invalidated.
        /// </summary>
        private GroupingMusicPicker musicPicker;

        public GroupingDialog(ZoneGroupingViewModel zoneGroupingViewModel, ZoneGroupViewModel zoneGroupViewModel)
        {
            InitializeComponent();
            
            // Subscribing before InitializeWithZoneGroup means any invalidation raised during
            // initialization is already handled.
            zoneGroupingViewModel.ZoneGroupInvalidated += this.zoneGroupViewmodel_ZoneGroupInvalidated;
            zoneGroupingViewModel.ProposedZoneGroupsInvalidated += this.zoneGroupViewModel_ProposedZoneGroupsInvalidated;
            // OnClosing sets this back to null, but only when the close is not cancelled.
            zoneGroupingViewModel.ResourceFinder = this;
            zoneGroupingViewModel.InitializeWithZoneGroup(zoneGroupViewModel);

            this.DataContext = zoneGroupingViewModel;
        }

        private void zoneGroupViewmodel_ZoneGroupInvalidated(object sender, EventArgs e)
        {
            this.CloseIfNotAlreadyClosing();
        }

        private void zoneGroupViewModel_ProposedZoneGroupsInvalidated(object sender, EventArgs e)
        {
            // Only a visible picker is closed. Clearing the field makes OnClosing compute
            // forceClose as false once ShowDialog returns, so this dialog stays open.
            if (this.musicPicker != null && this.musicPicker.IsVisible)
            {
                this.musicPicker.CloseIfNotAlreadyClosing();
                this.musicPicker = null;
            }      
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            var zoneGroupingViewModel = this.DataContext as ZoneGroupingViewModel;
            if (zoneGroupingViewModel != null)
            {
                this.inClosing = true;
                bool cancel = false;
                // cancel is still false at this point, so the test reduces to an accepted result
                // with no forced close pending.
                if (this.DialogResult == true && !this.forceClose && !cancel)
                {
                    // With two or more proposals the user picks one in GroupingMusicPicker, which
                    // sets it on the view model and calls DoGrouping on accept; with one, grouping
                    // runs at once.
                    if (zoneGroupingViewModel.ProposedZoneGroupViewModels.Count > 1)
                    {
                        this.musicPicker = new GroupingMusicPicker(zoneGroupingViewModel)
                        {
                            Owner = this
                        };

                        this.musicPicker.ShowDialog();
                        cancel = true;
                        // This replaces any forceClose set while the picker was open: the close
                        // proceeds only if the picker is still referenced and was accepted.
                        this.forceClose = (this.musicPicker != null) && (this.musicPicker.DialogResult == true);
                    }
                    else
                    {
                        zoneGroupingViewModel.DoGrouping();
                        // The close is still cancelled here; it goes through only if forceClose
                        // became true while DoGrouping ran.
                        cancel = true;
                    }
                }

                if (cancel && !this.forceClose)
                {
                    e.Cancel = true;
                }
                else if (zoneGroupingViewModel != null)
                {
                    // The resource finder is detached only when the window really closes, not on a
                    // cancelled attempt.
                    zoneGroupingViewModel.ResourceFinder = null;
                }
            }

            base.OnClosing(e);

            // Reset after the base call so every close attempt starts out unforced.
            this.forceClose = false;
            this.inClosing = false;
        }

        public void CloseIfNotAlreadyClosing()
        {
            // Close cannot be called again from inside the running Closing handling, so a request
            // made then only marks that close as forced.
            if (!this.inClosing)
            {
                this.Close();
            }
            else
            {
                this.forceClose = true;
            }
        }
       
        #region Protected/Private Methods

        private void unselectAllButton_Click(object sender, RoutedEventArgs e)
        {
            ZoneGroupingViewModel vm = this.DataContext as ZoneGroupingViewModel;
            if (vm != null)
            {
                foreach (var zonePlayer in vm.GroupingZonePlayerViewModels)
                {
                    zonePlayer.IsInGroup = false;
                }
            }

            // The tap is reported even when the data context is not a ZoneGroupingViewModel.
            sclib.getAppReportingInstance().interaction(SCInteractionID.TAP, SCViewID.EDIT_ROOMS, SCViewComponentID.VC_UNSELECT_ALL);
        }

        private void selectAllButton_Click(object sender, RoutedEventArgs e)
        {
            ZoneGroupingViewModel vm = this.DataContext as ZoneGroupingViewModel;
            if (vm != null)
            {
                foreach (var zonePlayer in vm.GroupingZonePlayerViewModels)
                {
                    zonePlayer.IsInGroup = true;
                }
            }

            sclib.getAppReportingInstance().interaction(SCInteractionID.TAP, SCViewID.EDIT_ROOMS, SCViewComponentID.VC_SELECT_ALL);

        }  
        #endregion
    }
}
