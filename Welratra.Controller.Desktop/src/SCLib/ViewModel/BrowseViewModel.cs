namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    using Welratra.SCLib.Interop;

    /// <summary>
    /// Browses the household's music. One instance serves the main browse pane and search; an
    /// alarm-music browser is made for one alarm and starts at that alarm's browse location.
    /// Moving a level fills NewItems and raises IsBrowsing; the view slides and then calls
    /// SlideCompleted, which makes NewItems the Items. Without a view listening the swap is at once.
    /// </summary>
    public class BrowseViewModel : AbstractViewModel<SCIHousehold>
    {
        private readonly bool isAlarmDataProvider;
        private readonly string entryPointUri;

        private SCIHousehold household;
        private SCIBrowseStackManager browseStack;
        private BrowseDataSourceEventSink dataSourceEventSink;
        private BrowseItemCollection items = new BrowseItemCollection();
        private BrowseItemCollection newItems;
        private SCIAlarmMusic alarmMusic;

        public BrowseViewModel()
            : this(false, null)
        {
        }

        public BrowseViewModel(bool isAlarmDataProvider, string entryPointUri)
        {
            this.isAlarmDataProvider = isAlarmDataProvider;
            this.entryPointUri = entryPointUri;
        }

        public event EventHandler IsBrowsing;

        /// <summary>
        /// The level's browse location: the alarm's entry point, or the music root.
        /// </summary>
        public string RootSCUri
        {
            get { return entryPointUri ?? sclib.SCLibGetFixedSCUri(SCFixedSCUriID.SC_FIXEDSCURI_Root_Music); }
        }

        public override void Update(SCIHousehold model)
        {
            if (household != model)
            {
                Invalidate();
                household = model;
                if (household != null)
                {
                    browseStack = household.createBrowseStackWithRoot(RootSCUri);
                    LevelsFromRoot = 0;
                    Items = LoadTopLevel();
                    IsModelValid = true;
                }
            }
        }

        public override void Invalidate()
        {
            IsModelValid = false;
            DetachDataSource();
            items.Invalidate();
            Items = new BrowseItemCollection();
            if (newItems != null)
            {
                newItems.Invalidate();
                NewItems = null;
            }
            browseStack = null;
            household = null;
        }

        #region Properties

        public BrowseItemCollection Items
        {
            get { return items; }
            private set
            {
                items = value;
                OnPropertyChanged("Items");
            }
        }

        public BrowseItemCollection NewItems
        {
            get { return newItems; }
            private set
            {
                newItems = value;
                OnPropertyChanged("NewItems");
            }
        }

        public int LevelsFromRoot { get; private set; }

        public string Title
        {
            get { return (browseStack != null) ? browseStack.getTopTitle() : null; }
        }

        /// <summary>
        /// The action descriptors the library offers for the level shown (its button bar).
        /// </summary>
        public SCIEnumerator Actions
        {
            get { return (browseStack != null) ? browseStack.getActions() : null; }
        }

        /// <summary>
        /// The music chosen in an alarm-music browse; null until an item with alarm music is
        /// browsed.
        /// </summary>
        public SCIAlarmMusic AlarmMusic
        {
            get { return alarmMusic; }
            private set
            {
                alarmMusic = value;
                OnPropertyChanged("AlarmMusic");
            }
        }

        public bool CanBrowse
        {
            get
            {
                BrowseItemWrapper target = items.SelectedItem;
                return (browseStack != null) && (target != null) && target.CanBrowse;
            }
        }

        public bool CanBrowseBack
        {
            get { return (browseStack != null) && (LevelsFromRoot > 0); }
        }

        #endregion Properties

        #region Browsing

        /// <summary>
        /// Opens the item at Items.KeyboardSelection. An item without a level of its own is, in an
        /// alarm-music browse, the alarm's music.
        /// </summary>
        public void Browse()
        {
            BrowseItemWrapper target = items.SelectedItem;
            if ((browseStack == null) || (target == null) || (target.BrowseItem == null))
            {
                return;
            }

            if (target.CanBrowse)
            {
                if (browseStack.push(target.BrowseItem.getSCUri(), target.Name) == SCRet.SC_RET_OK)
                {
                    LevelsFromRoot++;
                    Slide(false);
                }
            }
            else if (isAlarmDataProvider)
            {
                SCIAlarmMusicBrowseItem alarmMusicItem = target.BrowseItem.QueryInterface<SCIAlarmMusicBrowseItem>();
                if (alarmMusicItem != null)
                {
                    AlarmMusic = alarmMusicItem.getAlarmMusic();
                }
            }
        }

        public void BrowseBack()
        {
            if (CanBrowseBack && browseStack.pop())
            {
                LevelsFromRoot--;
                Slide(true);
            }
        }

        public void BrowseRoot()
        {
            if (CanBrowseBack)
            {
                browseStack.clear();
                LevelsFromRoot = 0;
                Slide(true);
            }
        }

        /// <summary>
        /// Opens the level the library asks for (PushSCUriAction), first going back to the root
        /// when clearStack is set. False when there is no browse or the level is not pushed.
        /// </summary>
        public bool PushSCUri(string scUri, string title, bool clearStack)
        {
            if (browseStack == null)
            {
                return false;
            }
            if (clearStack)
            {
                browseStack.clear();
                LevelsFromRoot = 0;
            }
            bool pushed = browseStack.push(scUri, title) == SCRet.SC_RET_OK;
            if (pushed)
            {
                LevelsFromRoot++;
            }
            if (pushed || clearStack)
            {
                Slide(!pushed);
            }
            return pushed;
        }

        /// <summary>
        /// Shows the library's browse stack (DisplayBrowseStackAction) from its top level. The
        /// stack does not tell how many levels lie under its top, so the top counts as the root.
        /// False when there is no browse or no stack.
        /// </summary>
        public bool DisplayBrowseStack(SCIBrowseStackManager stack)
        {
            if ((browseStack == null) || (stack == null))
            {
                return false;
            }
            browseStack = stack;
            LevelsFromRoot = 0;
            Slide(false);
            return true;
        }

        /// <summary>
        /// Searches the top level for the term; the matching items replace the level's items.
        /// </summary>
        public bool Search(string term)
        {
            return (browseStack != null) && browseStack.setSearchTerm(term ?? string.Empty);
        }

        /// <summary>
        /// Called by the view once the slide to the new level is over.
        /// </summary>
        public void SlideCompleted()
        {
            if (newItems != null)
            {
                BrowseItemCollection oldItems = items;
                Items = newItems;
                NewItems = null;
                oldItems.Invalidate();
            }
        }

        private void Slide(bool isUp)
        {
            if (newItems != null)
            {
                newItems.Invalidate();
            }
            NewItems = LoadTopLevel();
            OnPropertyChanged("Title");

            EventHandler isBrowsing = IsBrowsing;
            if (isBrowsing != null)
            {
                isBrowsing(this, new BrowseEventArgs { IsUp = isUp });
            }
            else
            {
                SlideCompleted();
            }
        }

        /// <summary>
        /// Fills a collection from the stack's top data source and follows its changes.
        /// </summary>
        private BrowseItemCollection LoadTopLevel()
        {
            DetachDataSource();
            BrowseItemCollection collection = new BrowseItemCollection();
            SCIBrowseDataSource dataSource = browseStack.getTopDataSource();
            if (dataSource != null)
            {
                Fill(collection, dataSource);
                dataSourceEventSink = new BrowseDataSourceEventSink(dataSource);
                dataSourceEventSink.BrowseChanged.Event += BrowseChanged;
            }
            return collection;
        }

        private void DetachDataSource()
        {
            if (dataSourceEventSink != null)
            {
                dataSourceEventSink.BrowseChanged.Event -= BrowseChanged;
                dataSourceEventSink = null;
            }
        }

        /// <summary>
        /// The top level changed (loaded, searched): the level being shown, or the one sliding in,
        /// is filled again.
        /// </summary>
        private void BrowseChanged(object sender, BrowseDataSourceEventArgs e)
        {
            Fill(newItems ?? items, e.Sender);
        }

        private static void Fill(BrowseItemCollection collection, SCIBrowseDataSource dataSource)
        {
            collection.Invalidate();
            collection.Clear();
            uint count = dataSource.getNumItems();
            for (uint i = 0; i < count; i++)
            {
                collection.Add(new BrowseItemWrapper { BrowseItem = dataSource.getItemAtIndex(i) });
            }
        }

        #endregion Browsing
    }
}
