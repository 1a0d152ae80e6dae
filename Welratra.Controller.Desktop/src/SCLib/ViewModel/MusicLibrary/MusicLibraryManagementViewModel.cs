/*
 * Mirrors the household share manager's shares in a bindable list. Update drops any earlier event
 * sink, attaches a new ShareManagerEventSink to the household's share manager and fills the list
 * at once. After that, each ShareChanged event clears the list and rebuilds it from getShares. The
 * selected item is kept only while the rebuilt list still contains it. Without a share manager the
 * model is invalidated, which empties the list and the selection.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary
{
    using System;
    using System.Collections.ObjectModel;

    using Welratra.SCLib.Interop;

    /// <summary>
    /// The music library's shares as the shares list shows them, read again each time the share
    /// manager reports a change, and the share the user selected in the list.
    /// </summary>
    public class MusicLibraryManagementViewModel : AbstractViewModel<SCIHousehold>
    {
        private ShareManagerEventSink shareManagerEventSink;
        private ObservableCollection<IShareListItem> shares;
        private IShareListItem sharesListSelectedItem;

        public ObservableCollection<IShareListItem> Shares
        {
            get
            {
                // Created on first read, so Shares is never null for bindings or for the Clear in
                // Invalidate and SharesChanged.
                if (shares == null)
                {
                    shares = new ObservableCollection<IShareListItem>();
                }
                return shares;
            }
        }

        public IShareListItem SharesListSelectedItem
        {
            get { return sharesListSelectedItem; }
            set
            {
                if (sharesListSelectedItem != value)
                {
                    sharesListSelectedItem = value;
                    OnPropertyChanged("SharesListSelectedItem");
                }
            }
        }

        public override void Update(SCIHousehold model)
        {
            // Detaching first stops an earlier sink's handler from rebuilding the list after the
            // model is replaced.
            DetachSink();
            SCIShareManager shareManager = model == null ? null : model.getShareManager();
            // A null household and a household without a share manager are handled alike, through
            // Invalidate.
            if (shareManager == null)
            {
                Invalidate();
                return;
            }
            shareManagerEventSink = new ShareManagerEventSink(shareManager);
            shareManagerEventSink.ShareChanged.Event += SharesChanged;
            // Fills the list now instead of waiting for the first ShareChanged event.
            SharesChanged(this, EventArgs.Empty);
            IsModelValid = true;
        }

        public override void Invalidate()
        {
            IsModelValid = false;
            DetachSink();
            Shares.Clear();
            SharesListSelectedItem = null;
        }

        private void DetachSink()
        {
            if (shareManagerEventSink != null)
            {
                shareManagerEventSink.ShareChanged.Event -= SharesChanged;
                shareManagerEventSink = null;
            }
        }

        private void SharesChanged(object sender, EventArgs e)
        {
            // The share manager is read from the sink, so a call after DetachSink leaves the list
            // empty.
            SCIShareManager shareManager = shareManagerEventSink == null ? null : shareManagerEventSink.Sender;
            Shares.Clear();
            if (shareManager == null)
            {
                return;
            }
            foreach (SCIShare share in new Welratra.Controller.Desktop.SCLib.Collection<SCIShare>(shareManager.getShares()))
            {
                Shares.Add(new ShareWrapper(share));
            }
            // Cleared when the new ShareWrapper items no longer contain the old selection, as
            // Contains judges equality.
            if (sharesListSelectedItem != null && !Shares.Contains(sharesListSelectedItem))
            {
                SharesListSelectedItem = null;
            }
            // Raised after the rebuild, so bindings on the property are told as well as the
            // collection's own change events.
            OnPropertyChanged("Shares");
        }
    }
}
