namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System.Collections.Generic;
    using System.Windows;

    using Welratra.Controller.Desktop.Browse;
    using Welratra.Controller.Desktop.Utilities;
    using Welratra.SCLib.Interop;

    /// <summary>
    /// Play queue of the household's current zone group. Like the other current-group proxies it
    /// reads everything from the group the household points it at: the queue's items, which of
    /// them is current, and whether the group plays from the queue. The queue can be saved as a
    /// playlist.
    /// </summary>
    public class PlayQueueViewModel : ZoneGroupViewModelAbstractProxy
    {
        private SCIBrowseDataSource queueDataSource;
        private SCIPlayQueueMgr queueManager;
        private PlayQueueManagerEventSink queueEventSink;
        private BrowseItemCollection queueItems = new BrowseItemCollection();
        private int currentItemIndex = -1;
        private bool isQueueInUse;
        private readonly OperationWrapper<SCIOp> saveQueueOperation = new OperationWrapper<SCIOp>();

        protected override void RealZoneGroupViewModelChanging(ZoneGroupViewModel oldZoneGroupViewModel)
        {
            if (queueEventSink != null)
            {
                queueEventSink.QueueInUseChanged.Event -= QueueStateChanged;
                queueEventSink.QueueCurrentItemChanged.Event -= QueueStateChanged;
                queueEventSink.BrowseChanged.Event -= QueueItemsChanged;
                queueEventSink = null;
            }
            queueDataSource = null;
            queueManager = null;
        }

        protected override void RealZoneGroupViewModelChanged(ZoneGroupViewModel newZoneGroupViewModel)
        {
            SCIZoneGroup zoneGroup = (newZoneGroupViewModel != null) ? newZoneGroupViewModel.ZoneGroup : null;
            queueManager = (zoneGroup != null) ? zoneGroup.QueryInterface<SCIPlayQueueMgr>() : null;
            queueDataSource = (queueManager != null) ? queueManager.QueryInterface<SCIBrowseDataSource>() : null;
            if (queueDataSource != null)
            {
                queueEventSink = new PlayQueueManagerEventSink(queueDataSource);
                queueEventSink.QueueInUseChanged.Event += QueueStateChanged;
                queueEventSink.QueueCurrentItemChanged.Event += QueueStateChanged;
                queueEventSink.BrowseChanged.Event += QueueItemsChanged;
            }
            FillQueueItems();
            SetQueueState((queueManager != null) ? queueManager.getCurrentItemIndex() : -1,
                          (queueManager != null) && queueManager.isInUse());
        }

        public override void Invalidate()
        {
            RealZoneGroupViewModel = null;
        }

        #region Queue

        public BrowseItemCollection QueueItems
        {
            get { return queueItems; }
        }

        /// <summary>
        /// The index of the current item in QueueItems; -1 for none.
        /// </summary>
        public int CurrentItemIndex
        {
            get { return currentItemIndex; }
        }

        public bool IsQueueInUse
        {
            get { return isQueueInUse; }
        }

        public string TrackCountTitle
        {
            get { return (queueManager != null) ? queueManager.getTrackCountTitle() : null; }
        }

        private void QueueStateChanged(object sender, PlayQueueManagerEventArgs e)
        {
            if (e != null)
            {
                SetQueueState(e.CurrentItemIndex, e.IsInUse);
            }
        }

        private void QueueItemsChanged(object sender, BrowseDataSourceEventArgs e)
        {
            FillQueueItems();
            SetQueueState(queueManager.getCurrentItemIndex(), queueManager.isInUse());
        }

        /// <summary>
        /// Marks the current item; the mark follows the index as it changes.
        /// </summary>
        private void SetQueueState(int index, bool inUse)
        {
            currentItemIndex = index;
            isQueueInUse = inUse;
            for (int i = 0; i < queueItems.Count; i++)
            {
                queueItems[i].PlayQueuePlayState = (i == index && inUse) ? PlayQueuePlayState.Current : PlayQueuePlayState.None;
            }
            OnPropertyChanged("CurrentItemIndex");
            OnPropertyChanged("IsQueueInUse");
        }

        private void FillQueueItems()
        {
            queueItems.Invalidate();
            queueItems.Clear();
            if (queueDataSource != null)
            {
                uint count = queueDataSource.getNumItems();
                for (uint i = 0; i < count; i++)
                {
                    queueItems.Add(new BrowseItemWrapper { BrowseItem = queueDataSource.getItemAtIndex(i) });
                }
            }
            OnPropertyChanged("TrackCountTitle");
        }

        #endregion Queue

        #region SaveQueue

        public bool SaveQueueCanExecute()
        {
            return (queueManager != null) && (queueItems.Count > 0);
        }

        /// <summary>
        /// Asks for the playlist's name (an existing playlist's name replaces that playlist once
        /// the dialog has the user confirm it) and saves the queue under it.
        /// </summary>
        public void SaveQueueExecuted(Window owner)
        {
            if (!SaveQueueCanExecute())
            {
                return;
            }

            List<PlaylistWrapper> playlists = new List<PlaylistWrapper>();
            foreach (SCIWelratraPlaylist playlist in new Collection<SCIWelratraPlaylist>(queueManager.getWelratraPlaylistsEnum()))
            {
                playlists.Add(new PlaylistWrapper(playlist));
            }
            SCIStringInput validator = queueManager.getWelratraPlaylistValidator();

            SaveQueueDialog dialog = new SaveQueueDialog(queueManager.getRecommendedTitle(), playlists,
                (validator != null) ? new StringInputWrapper(validator) : null);
            dialog.Owner = owner;
            if (dialog.ShowDialog() == true)
            {
                SaveQueue(dialog.ChosenPlaylistName, dialog.ChosenPlaylistId);
            }
        }

        /// <summary>
        /// Saves the queue as the playlist of the given Id, or as a new playlist when the Id is
        /// empty.
        /// </summary>
        public void SaveQueue(string name, string playlistId)
        {
            SCIPlayQueueMgr manager = queueManager;
            saveQueueOperation.Start(() => manager.createSaveToWelratraPlaylistOp(name, playlistId ?? string.Empty),
                delegate(OperationEndState endState, uint serialNumber, ushort sclibResult) { });
        }

        #endregion SaveQueue
    }
}
