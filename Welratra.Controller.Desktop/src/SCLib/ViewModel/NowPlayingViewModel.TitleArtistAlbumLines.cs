/*
 * Keeps the now-playing panel's bindable state in step with the zone group's now-playing source:
 * four metadata lines, album art with its layout offsets, an info action, a row of rating or
 * TV-sound buttons, a TuneIn marker, alarm and snooze icons and a sleep timer.
 * RealZoneGroupViewModelChanged subscribes to the event sink, and RealZoneGroupViewModelChanging
 * unsubscribes and recycles album art, so the handlers only run while a zone group is attached.
 * MusicChanged rebuilds nearly everything from one event, while TVEqualizationChanged only
 * rebuilds the buttons. Album art and button images come from the root ArtworkFinder and are
 * handed back to it before they are replaced or dropped.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel {
    using Welratra.Controller.Desktop.Artwork;
    using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;
    using Welratra.SCLib.Interop;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows;

    /// <summary>
    /// Setters raise change notifications only when the reference or value actually changes, so
    /// re-assigning the same object costs nothing in bindings.
    /// </summary>
    public class NowPlayingViewModel : ZoneGroupViewModelAbstractProxy {
        /// <summary>
        /// Created once and only cleared and refilled in place, so bindings to this collection stay
        /// attached.
        /// </summary>
        private ObservableCollection<NowPlayingButtonItem> nowPlayingButtonItems = new ObservableCollection<NowPlayingButtonItem>();
        private Visibility radiotimeVisibility = Visibility.Collapsed;
        /// <summary>
        /// Written from the source's integer type on each music change and not read anywhere in
        /// this class.
        /// </summary>
        private SCNPSourceType typeState;

        /// <summary>
        /// Element used to look up tooltip resources and to build artwork; while it is null, album
        /// art is released and the button list stays empty.
        /// </summary>
        private FrameworkElement resourceFinder;
        public FrameworkElement ResourceFinder {
            get { return resourceFinder; }
            set {
                // A changed element is acted on at once: when a zone group and sink are present,
                // MusicChanged is passed to the sink's OnEvent with the sink's sender, so art and
                // buttons can be rebuilt with the new element.
                if (!ReferenceEquals(resourceFinder, value)) {
                    resourceFinder = value;

                    if (RealZoneGroupViewModel != null && NowPlayingEventSink != null) {
                        NowPlayingEventSink.MusicChanged.OnEvent(NowPlayingEventSink.Sender, MusicChanged);
                    }
                }
            }
        }

        private MetadataItem metadataLine1;
        public MetadataItem MetadataLine1 {
            get { return metadataLine1; }
            protected set {
                if (!ReferenceEquals(metadataLine1, value)) {
                    metadataLine1 = value;
                    OnPropertyChanged("MetadataLine1");
                }
            }
        }

        private MetadataItem metadataLine2;
        public MetadataItem MetadataLine2 {
            get { return metadataLine2; }
            protected set {
                if (!ReferenceEquals(metadataLine2, value)) {
                    metadataLine2 = value;
                    OnPropertyChanged("MetadataLine2");
                }
            }
        }

        private MetadataItem metadataLine3;
        public MetadataItem MetadataLine3 {
            get { return metadataLine3; }
            protected set {
                if (!ReferenceEquals(metadataLine3, value)) {
                    metadataLine3 = value;
                    OnPropertyChanged("MetadataLine3");
                }
            }
        }

        private MetadataItem metadataLine4;
        public MetadataItem MetadataLine4 {
            get { return metadataLine4; }
            protected set {
                if (!ReferenceEquals(metadataLine4, value)) {
                    metadataLine4 = value;
                    OnPropertyChanged("MetadataLine4");
                }
            }
        }

        /// <summary>
        /// The view model subscribes to the art item's own PropertyChanged, so the old item must be
        /// unhooked before the field is overwritten, or it would keep raising offset notifications
        /// after being replaced.
        /// </summary>
        private AlbumArtItem albumArt;
        public AlbumArtItem AlbumArt {
            get { return albumArt; }
            protected set {
                if (!ReferenceEquals(albumArt, value)) {
                    if (albumArt != null) {
                        albumArt.PropertyChanged -= albumArt_PropertyChanged;
                    }

                    albumArt = value;
                    OnPropertyChanged("AlbumArt");

                    if (albumArt != null) {
                        albumArt.PropertyChanged += albumArt_PropertyChanged;
                    }

                    // Need to update the fade when the size of the album art changes
                    OnPropertyChanged("ArtOffset");
                    OnPropertyChanged("CenterOffset");                
                    OnPropertyChanged("TopFadeOffset");
                    OnPropertyChanged("TopFadeBottomOffset");
                }
            }
        }
        /// <summary>
        /// The art item may load its image after it is assigned; when its Artwork changes, the four
        /// size-dependent offsets are announced again so the fade bars follow the new dimensions.
        /// </summary>
        void albumArt_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "Artwork") {
                OnPropertyChanged("ArtOffset");
                OnPropertyChanged("CenterOffset");
                OnPropertyChanged("TopFadeOffset");
                OnPropertyChanged("TopFadeBottomOffset");
            }
        }

        // Some artwork is stored not as a square, but as a rectangle where the image itself is square
        // but there is extra space above and below that is transparent.  This is used to compute
        // the left offet of the artwork that hides the extra space when displayed
        public double ArtOffset {
            get {
                double artOffset = 0;
                // Only wider-than-high images get an offset; Height > 0 together with Width >
                // Height also keeps Width above zero, so the divisions never divide by zero. The
                // result is one transparent band's share of the width, scaled by 20.
                if (albumArt != null && albumArt.Artwork != null && albumArt.Artwork.Height > 0 && albumArt.Artwork.Width > albumArt.Artwork.Height) {
                    artOffset = (albumArt.Artwork.Width - albumArt.Artwork.Height) / 2 / albumArt.Artwork.Width * 20;
                }

                // Negated so the art is shifted left by the band; CenterOffset flips it back to
                // shift the other way by the same amount.
                return -1.0 * artOffset;
            }
        }

        public double CenterOffset {
            get {
                return -1.0 * ArtOffset;
            }
        }

        public double TopFadeOffset {
            get {
                double topFadeOffset = 0.06;    // Hardcoded to distance the fade bar is from the top of the greek key box
                // Same band fraction as ArtOffset, but left unscaled and added to the base 0.06,
                // so the top fade moves down by the height of the transparent band.
                if (albumArt != null && albumArt.Artwork != null && albumArt.Artwork.Height > 0 && albumArt.Artwork.Width > albumArt.Artwork.Height) {
                    topFadeOffset = (albumArt.Artwork.Width - albumArt.Artwork.Height) / 2 / albumArt.Artwork.Width + 0.06;
                }

                return topFadeOffset;
            }
        }

        public double TopFadeBottomOffset {
            get {
                double topFadeBottomOffset = 0.065; // Hardcoded to distance the bottom fade bar is from the top of the greek key box
                // Same derivation as TopFadeOffset, with the bottom fade's own 0.065 base.
                if (albumArt != null && albumArt.Artwork != null && albumArt.Artwork.Height > 0 && albumArt.Artwork.Width > albumArt.Artwork.Height) {
                    topFadeBottomOffset = (albumArt.Artwork.Width - albumArt.Artwork.Height) / 2 / albumArt.Artwork.Width + 0.065;
                }

                return topFadeBottomOffset;
            }
        }

        private SCIActionDescriptor infoActionDescriptor;
        public SCIActionDescriptor InfoActionDescriptor {
            get { return infoActionDescriptor; }
            protected set {
                // InfoActionLabel is derived from the descriptor, so it is announced along with
                // it.
                if (!ReferenceEquals(infoActionDescriptor, value)) {
                    infoActionDescriptor = value;
                    OnPropertyChanged("InfoActionDescriptor");
                    OnPropertyChanged("InfoActionLabel");
                }
            }
        }

        public string InfoActionLabel {
            get {
                if (InfoActionDescriptor != null) {
                    return InfoActionDescriptor.getLabel();
                }
                else {
                    return null;
                }
            }
        }

        public ObservableCollection<NowPlayingButtonItem> NowPlayingButtonItems {
            get {
                return this.nowPlayingButtonItems;
            }
        }

        /// <summary>
        /// Any missing part of the event data is treated as a broken state and throws, while an
        /// invalid sender only logs a warning and the update still runs.
        /// </summary>
        private void MusicChanged(object sender, NowPlayingEventArgs e) {
            if (e.NowPlayingSource == null || e.NowPlayingRatings == null || e.NowPlayingTransport == null) {
                throw new ViewModelStateException("Music changed event does not have data.");
            }

            if (this.NowPlayingEventSink == null || this.NowPlayingEventSink.Sender == null || !this.NowPlayingEventSink.Sender.isValid()) {
                Logging.LogManager.Logger.LogWarning("NowPlaying object is not valid at MusicChanged event.");
            }

            // The title line is kept even when empty, so the first line always exists when the
            // property read succeeds.
            bool shouldIncludeEmptyProperties = true;
            MetadataLine1 = NowPlayingViewModel.GetMetadataItem(e.NowPlayingSource, SCNPMetadataType.ScNpMdaTitle, shouldIncludeEmptyProperties);

            // The artist line is kept empty only while the transport reports music; otherwise an
            // empty artist yields no line.
            shouldIncludeEmptyProperties = e.NowPlayingTransport.hasMusic();
            MetadataLine2 = NowPlayingViewModel.GetMetadataItem(e.NowPlayingSource, SCNPMetadataType.ScNpMdaArtist, shouldIncludeEmptyProperties);

            // Album and source lines appear only when they have text, so they disappear rather
            // than showing blanks.
            shouldIncludeEmptyProperties = false;
            MetadataLine3 = NowPlayingViewModel.GetMetadataItem(e.NowPlayingSource, SCNPMetadataType.ScNpMdaAlbum, shouldIncludeEmptyProperties);

            MetadataLine4 = NowPlayingViewModel.GetMetadataItem(e.NowPlayingSource, SCNPMetadataType.ScNpMdaSource, shouldIncludeEmptyProperties);

            // Handle the explict property
            if (metadataLine1 != null) {
                metadataLine1.ShowExplicitBadge = e.NowPlayingSource.showExplicitBadgeForPropertyId((int)SCNPMetadataType.ScNpMdaTitle);
            }

            if (metadataLine4 != null && metadataLine4.Property != "") {
                metadataLine4.ShowExplicitBadge = e.NowPlayingSource.showExplicitBadgeForPropertyId((int)SCNPMetadataType.ScNpMdaSource);
            }

            // FindAlbumArt receives the current item so it can reuse or recycle it; without a
            // resource element the old item is returned through RecycleAlbumArtItem before being
            // cleared.
            if (ResourceFinder != null && e.NowPlayingSource != null) {
                AlbumArt = Listener.Singleton.Root.ArtworkFinder.FindAlbumArt(e.NowPlayingSource, ResourceFinder, AlbumArt, true);
            }
            else if (AlbumArt != null) {
                Listener.Singleton.Root.ArtworkFinder.RecycleAlbumArtItem(AlbumArt);
                AlbumArt = null;
            }

            InfoActionDescriptor = e.NowPlayingSource.getInfoViewActionDescriptor();

            UpdateNowPlayingButtons(e);

            int typeValue = e.NowPlayingSource.getType();
            typeState = (SCNPSourceType)Enum.ToObject(typeof(SCNPSourceType), typeValue);

            string art = string.Empty;
            e.NowPlayingSource.getProperty((int)SCNPMetadataType.ScNpMdaAlbumArt, out art);
            // The TuneIn marker is shown only when the album-art property equals the TuneIn logo
            // constant; an empty value or any other art hides it.
            if (!string.IsNullOrEmpty(art)) {
                if (art == sclib.SCALBUMART_LOGO_TUNEIN) {
                    this.RadiotimeVisibility = Visibility.Visible;
                } else {
                    this.RadiotimeVisibility = Visibility.Collapsed;
                }
            } else {
                this.RadiotimeVisibility = Visibility.Collapsed;
            }

            // Inform control system about changed properties as well as the rating button properties
            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Applies the same data checks as MusicChanged but refreshes only the button row, leaving
        /// metadata and art untouched.
        /// </summary>
        private void TVEqualizationChanged(object sender, NowPlayingEventArgs e) {
            if (e.NowPlayingSource == null || e.NowPlayingRatings == null || e.NowPlayingTransport == null) {
                throw new ViewModelStateException("TV EQ changed event does not have data.");
            }

            if (this.NowPlayingEventSink == null || this.NowPlayingEventSink.Sender == null || !this.NowPlayingEventSink.Sender.isValid()) {
                Logging.LogManager.Logger.LogWarning("NowPlaying object is not valid at TVEqualizationChanged event.");
            }

            UpdateNowPlayingButtons(e);

            // Inform control system about changed properties as well as the rating button properties
            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Rebuilds the whole button row from scratch; each old item's images are recycled first,
        /// since clearing the collection alone would not return them to the ArtworkFinder.
        /// </summary>
        private void UpdateNowPlayingButtons(NowPlayingEventArgs e) {
            // Free current list of ratings
            foreach(NowPlayingButtonItem nowPlayingButtonItem in NowPlayingButtonItems) {
                if(nowPlayingButtonItem != null && nowPlayingButtonItem.Images != null) {
                    Listener.Singleton.Root.ArtworkFinder.RecycleNowPlayingButtonArtItem(nowPlayingButtonItem.Images);
                    nowPlayingButtonItem.Images = null;
                }
            }

            NowPlayingButtonItems.Clear();

            if (ResourceFinder != null) {
                // A TV source gets exactly two fixed items, night sound at index 0 and speech
                // enhancement at index 1, each reading and writing its setting through lambdas
                // that capture this event's source.
                if (e.NowPlayingSource.getType() == (int) SCNPSourceType.ScNpSrcTypeTV) {
                    TVEqualizationItem nightMode = new TVEqualizationItem(0, newValue => e.NowPlayingSource.setNightMode(newValue), () => e.NowPlayingSource.getNightMode());
                    nightMode.Text = ResourceFinder.TryFindResource("NightSoundTooltip") as string;
                    nightMode.Visibility = Visibility.Visible;
                    // The image set is chosen from the setting's current value, so a change in the
                    // setting needs a new TVEqualizationChanged pass to update the icon.
                    nightMode.Images = Listener.Singleton.Root.ArtworkFinder.FindNightModeButton(e.NowPlayingSource.getNightMode(), ResourceFinder);

                    NowPlayingButtonItems.Add(nightMode);

                    TVEqualizationItem tvDialog = new TVEqualizationItem(1, newValue => e.NowPlayingSource.setTVDialogEnhancement(newValue), () => e.NowPlayingSource.getTVDialogEnhancement());
                    tvDialog.Text = ResourceFinder.TryFindResource("SpeechEnhancementTooltip") as string;
                    tvDialog.Visibility = Visibility.Visible;
                    tvDialog.Images = Listener.Singleton.Root.ArtworkFinder.FindTVDialogButton(e.NowPlayingSource.getTVDialogEnhancement(), ResourceFinder);

                    NowPlayingButtonItems.Add(tvDialog);
                }
                else {
                    // Any other source gets one RatingItem per rating, indexed 0 to
                    // numberOfRatings-1; with zero ratings the row stays empty.
                    int numberOfRatings = e.NowPlayingRatings.numberOfRatings();
                    for (int i = 0; i < numberOfRatings; i++) {
                        var rating = new RatingItem(i, e.NowPlayingRatings);
                        rating.Text = e.NowPlayingRatings.getRatingDisplayString(i);
                        // Hidden rather than Collapsed, so an invisible rating still holds its
                        // slot and the other buttons keep their positions.
                        rating.Visibility = (e.NowPlayingRatings.isRatingVisible(i)) ? Visibility.Visible : Visibility.Hidden;
                        rating.Images = Listener.Singleton.Root.ArtworkFinder.FindNowPlayingButton(e.NowPlayingRatings, i, ResourceFinder);
                        NowPlayingButtonItems.Add(rating);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the property read fails, or when the value is empty and empty values
        /// are not wanted; a null value that is accepted is stored as an empty string, so Property
        /// is never null.
        /// </summary>
        private static MetadataItem GetMetadataItem(Welratra.SCLib.Interop.SCINowPlayingSource nowPlayingSource, SCNPMetadataType type, bool includeEmptyProperties) {
            string metadataProperty;
            SCRet result = nowPlayingSource.getProperty((int)type, out metadataProperty);

            if (result == SCRet.SCRetSuccess && (includeEmptyProperties || !string.IsNullOrEmpty(metadataProperty))) {
                string metadataLabel = nowPlayingSource.getPropertyLabel((int)type);
                return new MetadataItem{Label = nowPlayingSource.getPropertyLabel((int)type), Property = metadataProperty ?? ""};
            }

            return null;
        }

        private AlarmState alarmState;

        /// <summary>
        /// Shown only for Running; every other state, including Snoozed, collapses it.
        /// </summary>
        public Visibility AlarmIconVisibility {
            get {
                if(alarmState != AlarmState.Running) return Visibility.Collapsed;
                else return Visibility.Visible;
            }
        }

        /// <summary>
        /// Shown only for Snoozed; alarm and snooze icons are therefore never visible together.
        /// </summary>
        public Visibility SnoozeIconVisibility {
            get {
                if(alarmState != AlarmState.Snoozed) return Visibility.Collapsed;
                else return Visibility.Visible;
            }
        }

        public Visibility RadiotimeVisibility {
            get {
                return this.radiotimeVisibility;
            }
            // Unlike the other setters this one notifies on every assignment, even when the value
            // has not changed.
            set {
                this.radiotimeVisibility = value;
                OnPropertyChanged ("RadiotimeVisibility");
            }
        }

        /// <summary>
        /// Alarm-running and snooze events both carry the full alarm state, so both go through the
        /// AlarmState setter, which decides which icon shows.
        /// </summary>
        private void AlarmRunningChanged(object sender, NowPlayingAlarmStateEventArgs e) {
           this.AlarmState = e.AlarmState;
        }

        private void SnoozeRunningChanged(object sender, NowPlayingAlarmStateEventArgs e) {
            this.AlarmState = e.AlarmState;
        }

        private void SleepTimerGenerationChanged(object sender, NowPlayingSleepTimerEventArgs e) {
            SleepTimer.Generation = e.Generation;
        }

        public AlarmState AlarmState {
            get { return alarmState; }
            protected set {
                // Both icon visibilities are derived from this field, so they are announced
                // whenever it changes.
                if (alarmState != value)
                {
                    alarmState = value;
                    OnPropertyChanged("AlarmState");
                    OnPropertyChanged("AlarmIconVisibility");
                    OnPropertyChanged("SnoozeIconVisibility");
                }
            }
        }

        /// <summary>
        /// Runs before the zone group is swapped: it detaches the five handlers, returns album art
        /// to the ArtworkFinder and drops the sleep timer's back reference.
        /// </summary>
        protected override void RealZoneGroupViewModelChanging(ZoneGroupViewModel oldZoneGroupViewModel) {
            if (oldZoneGroupViewModel != null && NowPlayingEventSink != null) {
                NowPlayingEventSink.MusicChanged.Event -= MusicChanged;

                NowPlayingEventSink.AlarmRunningChanged.Event -= AlarmRunningChanged;

                NowPlayingEventSink.SnoozeRunningChanged.Event -= SnoozeRunningChanged;

                NowPlayingEventSink.SleepTimerGenerationChanged.Event -= SleepTimerGenerationChanged;

                NowPlayingEventSink.TVEqualizationChanged.Event -= TVEqualizationChanged;
            }

            if (AlbumArt != null) {
                Listener.Singleton.Root.ArtworkFinder.RecycleAlbumArtItem(AlbumArt);
                AlbumArt = null;
            }

            SleepTimer.NowPlaying = null;
        }

        protected override void RealZoneGroupViewModelChanged(ZoneGroupViewModel newZoneGroupViewModel) {
            SCINowPlayingSleepTimer nowPlayingSleepTimer = null;
            // Handlers are attached only when the new group, the sink and its sender all exist;
            // otherwise alarm state and sleep timer generation keep their previous values.
            if (newZoneGroupViewModel != null && NowPlayingEventSink != null && NowPlayingEventSink.Sender != null) {
                NowPlayingEventSink.MusicChanged.Event += MusicChanged;

                NowPlayingEventSink.AlarmRunningChanged.Event += AlarmRunningChanged;

                NowPlayingEventSink.SnoozeRunningChanged.Event += SnoozeRunningChanged;

                NowPlayingEventSink.SleepTimerGenerationChanged.Event += SleepTimerGenerationChanged;

                NowPlayingEventSink.TVEqualizationChanged.Event += TVEqualizationChanged;

                // Seeds alarm state and sleep timer generation from the sender at attach time,
                // falling back to None and 0 when the sink returns no data.
                NowPlayingAlarmStateEventArgs args = this.NowPlayingEventSink.GenerateAlarmStateEventArgs(this.NowPlayingEventSink.Sender);
                if(args != null) {
                    this.AlarmState = args.AlarmState;
                }
                else {
                    this.AlarmState = AlarmState.None;
                }

                NowPlayingSleepTimerEventArgs sleepTimerArgs = this.NowPlayingEventSink.GenerateSleepTimerEventArgs(this.NowPlayingEventSink.Sender);
                if (sleepTimerArgs != null) {
                    this.SleepTimer.Generation = sleepTimerArgs.Generation;
                } else {
                    this.SleepTimer.Generation = 0;
                }

                // The sleep timer is filled only when the sender exposes the sleep timer
                // interface; otherwise it is invalidated.
                nowPlayingSleepTimer = this.NowPlayingEventSink.Sender.QueryInterface<SCINowPlayingSleepTimer>();
            }

            if (nowPlayingSleepTimer != null) {
                SleepTimer.Update(nowPlayingSleepTimer);
                OnPropertyChanged("SleepTimer");
            }
            else {
                SleepTimer.Invalidate();
            }

            // Set back reference
            SleepTimer.NowPlaying = this;
        }

        private SleepTimerViewModel sleepTimer;
        /// <summary>
        /// Created lazily on first access, so callers never get null.
        /// </summary>
        public SleepTimerViewModel SleepTimer {
            get {
                if (sleepTimer == null) {
                    sleepTimer = new SleepTimerViewModel();
                }
                return sleepTimer;
            }
        }
    }

    /// <summary>
    /// Button for one rating slot; Index selects which of the ratings object's actions GetAction
    /// returns.
    /// </summary>
    public class RatingItem : NowPlayingButtonItem {
        private SCINowPlayingRatings ratings;
        public RatingItem(int index, SCINowPlayingRatings ratings) : base(index) {
            this.ratings = ratings;
        }

        public SCIActionContext GetAction() {
            return ratings.getActionForRating(this.Index);
        }
    }
}
