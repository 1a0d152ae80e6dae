/*
 * Presents the now-playing state of the selected zone group to the WPF view. This covers four
 * metadata lines, album art and layout offsets worked out from its aspect ratio, the info action,
 * alarm and snooze state, a sleep timer and a row of per-source buttons. When the zone group
 * changes, RealZoneGroupViewModelChanging detaches handlers from the old event sink and recycles
 * the art. RealZoneGroupViewModelChanged then attaches to the new sink and seeds alarm and
 * sleep-timer state from it. MusicChanged rebuilds metadata, art, info action and buttons on each
 * event, and TVEqualizationChanged either does the same or only rebuilds the buttons. Artwork and
 * button images come from the shared ArtworkFinder and go back to it, and no art or buttons are
 * produced until ResourceFinder is set.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;
using System.Windows;
using System.Windows.Input;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class NowPlayingViewModel : ZoneGroupViewModelAbstractProxy
    {
        /// <summary>
        /// Bound by the view as the button row. The instance is never replaced, only cleared and
        /// refilled by UpdateNowPlayingButtons, so bindings to it stay attached.
        /// </summary>
        private ObservableCollection<NowPlayingButtonItem> nowPlayingButtonItems = new ObservableCollection<NowPlayingButtonItem>();
        /// <summary>
        /// Element used to look up localized strings and passed to the artwork finder. While it is
        /// null, MusicChanged recycles any album art and UpdateNowPlayingButtons leaves the button
        /// row empty.
        /// </summary>
        private FrameworkElement resourceFinder = null;
        private MetadataItem metadataLine1 = null;
        private MetadataItem metadataLine2 = null;
        private MetadataItem metadataLine3 = null;
        private MetadataItem metadataLine4 = null;
        private AlbumArtItem albumArt = null;
        private SCIActionDescriptor infoActionDescriptor = null;
        private AlarmState alarmState = AlarmState.None;
        private Visibility radiotimeVisibility = Visibility.Collapsed;
        private SleepTimerViewModel sleepTimer = null;
        /// <summary>
        /// Source type of the last MusicChanged event, converted from the integer returned by
        /// getType.
        /// </summary>
        private SCNPSourceType typeState;

        /// <summary>
        /// Runs before the zone group switches. Handlers come off the old sink while it is still
        /// reachable, the current album art goes back to the ArtworkFinder, and the sleep timer's
        /// NowPlaying link is cleared until RealZoneGroupViewModelChanged sets it again.
        /// </summary>
        protected override void RealZoneGroupViewModelChanging(ZoneGroupViewModel oldZoneGroupViewModel)
        {
            if ((oldZoneGroupViewModel != null) && (NowPlayingEventSink != null))
            {
                NowPlayingEventSink.MusicChanged.Event -= MusicChanged;
                NowPlayingEventSink.AlarmRunningChanged.Event -= AlarmRunningChanged;
                NowPlayingEventSink.SnoozeRunningChanged.Event -= SnoozeRunningChanged;
                NowPlayingEventSink.SleepTimerGenerationChanged.Event -= SleepTimerGenerationChanged;
                NowPlayingEventSink.TVEqualizationChanged.Event -= TVEqualizationChanged;
            }
            
            // We are unsubscribed at this point between "changing" and "changed" stages.
            if (AlbumArt != null)
            {
                // Recycle first, then null the property; the setter also unhooks
                // albumArt_PropertyChanged and raises the offset notifications.
                Listener.Singleton.Root.ArtworkFinder.RecycleAlbumArtItem(AlbumArt);
                AlbumArt = null;
            }

            SleepTimer.NowPlaying = null;
        }

        /// <summary>
        /// Attaches to the new sink only when a zone group, a sink and a sender all exist. In that
        /// case alarm state and sleep-timer generation are read straight from the sender rather
        /// than waiting for the next event, falling back to None and 0 when the sink returns no
        /// args. If the sender exposes SCINowPlayingSleepTimer the timer is updated from it;
        /// otherwise it is invalidated, so switching to no group still clears the timer.
        /// </summary>
        protected override void RealZoneGroupViewModelChanged(ZoneGroupViewModel newZoneGroupViewModel)
        {
            SCINowPlayingSleepTimer sleepTimerComp = null;
            if ((newZoneGroupViewModel != null) && (NowPlayingEventSink != null) && (NowPlayingEventSink.Sender != null))
            {
                NowPlayingEventSink.MusicChanged.Event += MusicChanged;
                NowPlayingEventSink.AlarmRunningChanged.Event += AlarmRunningChanged;
                NowPlayingEventSink.SnoozeRunningChanged.Event += SnoozeRunningChanged;
                NowPlayingEventSink.SleepTimerGenerationChanged.Event += SleepTimerGenerationChanged;
                NowPlayingEventSink.TVEqualizationChanged.Event += TVEqualizationChanged;

                NowPlayingAlarmStateEventArgs alarmArgs = NowPlayingEventSink.GenerateAlarmStateEventArgs(NowPlayingEventSink.Sender);
                if (alarmArgs != null)
                {
                    AlarmState = alarmArgs.AlarmState;
                }
                else
                {
                    AlarmState = AlarmState.None;
                }

                NowPlayingSleepTimerEventArgs sleepTimerArgs = NowPlayingEventSink.GenerateSleepTimerEventArgs(NowPlayingEventSink.Sender);
                if (sleepTimerArgs != null)
                {
                    SleepTimer.Generation = sleepTimerArgs.Generation;
                }
                else
                {
                    SleepTimer.Generation = 0;
                }
                sleepTimerComp = NowPlayingEventSink.Sender.QueryInterface<SCINowPlayingSleepTimer>();
            }
            if (sleepTimerComp != null)
            {
                SleepTimer.Update(sleepTimerComp);
                OnPropertyChanged("SleepTimer");
            }
            else
            {
                SleepTimer.Invalidate();
            }
            // Set on every path, including when there is no new zone group.
            SleepTimer.NowPlaying = this;
        }
        
        public FrameworkElement ResourceFinder
        {
            get { return resourceFinder; }
            set
            {
                // Only a real change replays MusicChanged, so assigning the same element twice
                // does not rebuild art and buttons.
                if ((resourceFinder != value))
                {
                    resourceFinder = value;
                    // If RealZoneGroupViewModel is null, we will re-trigger the event when a zone gets selected.
                    if ((RealZoneGroupViewModel != null) && (NowPlayingEventSink != null))
                    {
                        // Hands the current sender and this view model's MusicChanged handler to
                        // the sink's OnEvent, so metadata, art and buttons are rebuilt now that
                        // resources can be looked up through the new element.
                        NowPlayingEventSink.MusicChanged.OnEvent(NowPlayingEventSink.Sender, 
                                new EventHandler<NowPlayingEventArgs>(MusicChanged));
                    }
                }
            }
        }

        /// <summary>
        /// Each of the four metadata setters raises PropertyChanged only when the new value differs
        /// from the stored one.
        /// </summary>
        public MetadataItem MetadataLine1 
        {
            get { return this.metadataLine1; }
            protected set { if (this.metadataLine1 != value) { this.metadataLine1 = value; OnPropertyChanged("MetadataLine1"); } }
        }
        public MetadataItem MetadataLine2 
        {
            get 
            { 
                return this.metadataLine2; 
            } 
            protected set 
            { 
                if (this.metadataLine2 != value) 
                { 
                    this.metadataLine2 = value; 
                    OnPropertyChanged("MetadataLine2"); 
                } 
} }
        public MetadataItem MetadataLine3 
        {
            get { return this.metadataLine3; } 
            protected set { if (this.metadataLine3 != value) { this.metadataLine3 = value; OnPropertyChanged("MetadataLine3"); } } 
            }
        public MetadataItem MetadataLine4 
        {
            get { return this.metadataLine4; } 
            protected set { if (this.metadataLine4 != value) { this.metadataLine4 = value; OnPropertyChanged("MetadataLine4"); } } 
            }
        /// <summary>
        /// Swapping the art moves the PropertyChanged subscription from the old item to the new
        /// one, so only the current item's Artwork changes reach this view model. The four offset
        /// properties are re-announced because they are computed from the art.
        /// </summary>
        public AlbumArtItem AlbumArt 
        {
            get { return this.albumArt; }
            protected set 
            { 
                if (this.albumArt != value) 
                { 
                    if (this.albumArt != null)
                    {
                        this.albumArt.PropertyChanged -= new PropertyChangedEventHandler(albumArt_PropertyChanged);
                    }
                    this.albumArt = value; 
                    OnPropertyChanged("AlbumArt"); 
                    if (this.albumArt != null)
                    {
                        this.albumArt.PropertyChanged += new PropertyChangedEventHandler(albumArt_PropertyChanged);
                    }
                    OnPropertyChanged("ArtOffset");
                    OnPropertyChanged("CenterOffset");
                    OnPropertyChanged("TopFadeOffset");
                    OnPropertyChanged("TopFadeBottomOffset");
                } 
            }
        }
        /// <summary>
        /// Only an Artwork change matters here, since the offsets depend only on the artwork's
        /// width and height.
        /// </summary>
        private void albumArt_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Artwork")
            {
                OnPropertyChanged("ArtOffset");
                OnPropertyChanged("CenterOffset");
                OnPropertyChanged("TopFadeOffset");
                OnPropertyChanged("TopFadeBottomOffset");
            }
        }
        // Store these in the view model property so the view doesnt have to try and resolve, e.g. in the datatemplate, while loading
        public double ArtOffset
        {
            get { 
                // Non-zero only for landscape art with a positive height; square, portrait or
                // missing art gives 0. Example with 400 by 300 floating-point sizes:
                // ((400-300)/2)/400*20 = 2.5, returned as -2.5.
                double offset = 0;
                if (albumArt != null && albumArt.Artwork != null && albumArt.Artwork.Height > 0 && 
                    albumArt.Artwork.Width > albumArt.Artwork.Height)
                {
                    offset = ((albumArt.Artwork.Width - albumArt.Artwork.Height) / 2) / albumArt.Artwork.Width * 20;
                }
                return (offset * -1);
            }
        }
        public double CenterOffset
        {
            // Mirror of ArtOffset, so it is zero or positive: 2.5 for the 400 by 300 example.
            get { return (ArtOffset * -1); }
        }
        public double TopFadeOffset
        {
            get
            {
                // Base value .060 for square, portrait or missing art. Landscape art adds half the
                // excess width as a fraction of the width, so 400 by 300 adds 0.125 for a total of
                // 0.185.
                double offset = .060;
                if (albumArt != null && albumArt.Artwork != null && albumArt.Artwork.Height > 0 && albumArt.Artwork.Width > albumArt.Artwork.Height)
                {
                    offset = (((albumArt.Artwork.Width - albumArt.Artwork.Height) / 2) / albumArt.Artwork.Width) + .060;
                }
                return offset;
            }
        }
        public double TopFadeBottomOffset
        {
            get
            {
                // Same rule as TopFadeOffset on a base of .065, so it stays .005 above it: 0.19
                // for a 400 by 300 image.
                double offset = .065;
                if (albumArt != null && albumArt.Artwork != null && albumArt.Artwork.Height > 0 && albumArt.Artwork.Width > albumArt.Artwork.Height)
                {
                    offset = (((albumArt.Artwork.Width - albumArt.Artwork.Height) / 2) / albumArt.Artwork.Width) + .065;
                }
                return offset;
            }
        }

        public SCIActionDescriptor InfoActionDescriptor
        {
            get { return infoActionDescriptor; }
            // InfoActionLabel is derived from the descriptor, so both notifications are raised
            // together.
            protected set { if (infoActionDescriptor != value) { infoActionDescriptor = value; OnPropertyChanged("InfoActionDescriptor"); OnPropertyChanged("InfoActionLabel"); } }
        }

        public string InfoActionLabel
        {
            get
            {
                // Null when the current source offers no info action.
                if (InfoActionDescriptor != null)
                    return InfoActionDescriptor.getLabel();
                else
                    return null;
            }
        }

        /// <summary>
        /// Asserts through System.Diagnostics.Contracts that ContractState.CodeContractingIsEnabled
        /// holds.
        /// </summary>
        private void ContractInvariants()
        {
            System.Diagnostics.Contracts.Contract.Invariant(Welratra.Controller.Contracts.ContractState.CodeContractingIsEnabled);
        }

        public ObservableCollection<NowPlayingButtonItem> NowPlayingButtonItems 
        { 
            get { return nowPlayingButtonItems; }
        }

        public AlarmState AlarmState
        {
            get { return alarmState; }
            // The two icon visibilities are computed from AlarmState, so their notifications
            // follow each change of it.
            protected set
            {
                if (alarmState != value)
                {
                    alarmState = value;
                    OnPropertyChanged("AlarmState");
                    OnPropertyChanged("AlarmIconVisibility");
                    OnPropertyChanged("SnoozeIconVisibility");
                }
            }
        }

        public SleepTimerViewModel SleepTimer
        {
            get
            {
                // Created on first access and kept from then on. Zone group changes reuse the same
                // instance and only reset its generation, NowPlaying link and timer source.
                if (sleepTimer == null)
                {
                    sleepTimer = new SleepTimerViewModel();
                }
                return sleepTimer;
            }
        }

        /// <summary>
        /// Rebuilds everything shown for the current track. A missing source, ratings or transport
        /// raises ViewModelStateException, while an invalid sender only logs a warning and the
        /// update still runs with the event's data.
        /// </summary>
        private void MusicChanged(object sender, NowPlayingEventArgs e)
        {
            if ((e.NowPlayingSource == null) || (e.NowPlayingRatings == null) || (e.NowPlayingTransport == null))
            {
                throw new ViewModelStateException("Music changed event does not have data.");
            }

            if ((NowPlayingEventSink == null) || (NowPlayingEventSink.Sender == null) || (NowPlayingEventSink.Sender.isValid() == false))
            {
                Welratra.Controller.Desktop.Logging.LogManager.Logger.LogWarning("NowPlaying object is not valid at MusicChanged event.");
            }

            // Update metadata
            bool includeEmpty = true;
            // The first metadata line is kept even when empty, the second only when the transport
            // reports music, and the third and fourth only when they have text. An excluded or
            // unreadable line becomes null and disappears from the view.
            MetadataLine1 = GetMetadataItem(e.NowPlayingSource, SCNPMetadataType.SC_NP_META_SIMPLE_STRING_1, includeEmpty);
            includeEmpty = e.NowPlayingTransport.hasMusic();
            MetadataLine2 = GetMetadataItem(e.NowPlayingSource, SCNPMetadataType.SC_NP_META_SIMPLE_STRING_2, includeEmpty);
            includeEmpty = false;
            MetadataLine3 = GetMetadataItem(e.NowPlayingSource, SCNPMetadataType.SC_NP_META_SIMPLE_STRING_3, includeEmpty);
            MetadataLine4 = GetMetadataItem(e.NowPlayingSource, SCNPMetadataType.SC_NP_META_SIMPLE_STRING_4, includeEmpty);
            // Badges are set on the newly assigned items; a null line gets none.
            if (metadataLine1 != null)
            {
                metadataLine1.ShowExplicitBadge = e.NowPlayingSource.showExplicitBadgeForPropertyId((int)SCNPMetadataType.SC_NP_META_SIMPLE_STRING_1);
            }
            if (metadataLine4 != null && metadataLine4.Property != "")
            {
                metadataLine4.ShowExplicitBadge = e.NowPlayingSource.showExplicitBadgeForPropertyId((int)SCNPMetadataType.SC_NP_META_SIMPLE_STRING_4);
            }

            // Update artwork
            if ((ResourceFinder != null) && (e.NowPlayingSource != null))
            {
                AlbumArt = Listener.Singleton.Root.ArtworkFinder.FindAlbumArt(e.NowPlayingSource, ResourceFinder, AlbumArt, true);
            }
            else if (AlbumArt != null)
            {
                Listener.Singleton.Root.ArtworkFinder.RecycleAlbumArtItem(AlbumArt);
                AlbumArt = null;
            }

            InfoActionDescriptor = e.NowPlayingSource.getInfoViewActionDescriptor();

            // Buttons are rebuilt on every music change because the source type decides between TV
            // equalization toggles and rating buttons.
            UpdateNowPlayingButtons(e);

            int type = e.NowPlayingSource.getType();
            // Enum.ToObject does not check the value, so an integer with no matching
            // SCNPSourceType member is stored as is.
            typeState = (SCNPSourceType)Enum.ToObject(typeof(SCNPSourceType), type);

            // The logo indicator is shown only when the album art URI equals
            // sclib.SCALBUMART_LOGO_TUNEIN. An empty read or any other URI collapses it.
            string iconUri = string.Empty;
            e.NowPlayingSource.getProperty((int)SCNPMetadataType.SC_NP_META_ALBUM_ART_URI, out iconUri);

            if (!string.IsNullOrEmpty(iconUri))
            {
                if (iconUri == sclib.SCALBUMART_LOGO_TUNEIN)
                { 
                    RadiotimeVisibility = Visibility.Visible;
                }
                else
                {
                    RadiotimeVisibility = Visibility.Collapsed;
                }
            }
            else
            {
                RadiotimeVisibility = Visibility.Collapsed;
            }

            // Asks WPF to re-evaluate CanExecute on bound commands, since what they can do depends
            // on the source just loaded.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Runs the same data checks as MusicChanged. An event whose first metadata string differs
        /// from the shown one is handled as a full music change; otherwise only the buttons are
        /// rebuilt, picking up the current toggle states.
        /// </summary>
        private void TVEqualizationChanged(object sender, NowPlayingEventArgs e)
        {
            if ((e.NowPlayingSource == null) || (e.NowPlayingRatings == null) || (e.NowPlayingTransport == null))
            {
                throw new ViewModelStateException("TV EQ changed event does not have data.");
            }

            if ((NowPlayingEventSink == null) || (NowPlayingEventSink.Sender == null) || (NowPlayingEventSink.Sender.isValid() == false))
            {
                Welratra.Controller.Desktop.Logging.LogManager.Logger.LogWarning("NowPlaying object is not valid at TVEqualizationChanged event.");
            }

            // TV EQ can only belong with music changes if the metadata changed.
            if ((MetadataLine1 != null) && (GetMetadataItem(e.NowPlayingSource, SCNPMetadataType.SC_NP_META_SIMPLE_STRING_1, true).Property != MetadataLine1.Property)) 
            {
                MusicChanged(sender, e);
            }
            else
            {
                UpdateNowPlayingButtons(e);
            }
            
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Returns each old button's images to the ArtworkFinder before clearing the collection,
        /// then refills it only when ResourceFinder is set.
        /// </summary>
        private void UpdateNowPlayingButtons(NowPlayingEventArgs e)
        {
            // Clean up old NPV buttons
            foreach (NowPlayingButtonItem item in NowPlayingButtonItems)
            {
                if (item != null && item.Images != null)
                {
                    Listener.Singleton.Root.ArtworkFinder.RecycleNowPlayingButtonArtItem(item.Images);
                    item.Images = null;
                }
            }
            // Replace NPV buttons
            NowPlayingButtonItems.Clear();
            if (ResourceFinder != null)
            {
                // SC_NP_TYPE_HT_AUDIO_SOURCE sources get two fixed toggles: index 0 for night mode
                // and index 1 for dialog enhancement. Each toggle wires a setter and a getter
                // delegate to the source, and its image is picked from the current on or off
                // state.
                if (e.NowPlayingSource.getType() == (int)SCNPSourceType.SC_NP_TYPE_HT_AUDIO_SOURCE)
                {
                    NowPlayingButtonItems.Add(new TVEqualizationItem(0, 
                        delegate(bool newValue) 
                        {
                            // The delegates capture this event's source object, so the button
                            // keeps acting on it until the next rebuild replaces the button.
                            e.NowPlayingSource.setNightMode(newValue);
                        }, 
                        delegate()
                        {
                            return e.NowPlayingSource.getNightMode();
                        }
                    ) { 
                        Text = ResourceFinder.TryFindResource("NightSoundTooltip") as string,
                        Visibility = System.Windows.Visibility.Visible,
                        Images = Listener.Singleton.Root.ArtworkFinder.FindNightModeButton(e.NowPlayingSource.getNightMode(), ResourceFinder)
                    });
                    NowPlayingButtonItems.Add(new TVEqualizationItem(1, 
                        delegate(bool newValue) 
                        {
                            e.NowPlayingSource.setTVDialogEnhancement(newValue);
                        }, 
                        delegate()
                        {
                            return e.NowPlayingSource.getTVDialogEnhancement();
                        }
                    ) { 
                        Text = ResourceFinder.TryFindResource("SpeechEnhancementTooltip") as string,
                        Visibility = System.Windows.Visibility.Visible,
                        Images = Listener.Singleton.Root.ArtworkFinder.FindTVDialogButton(e.NowPlayingSource.getTVDialogEnhancement(), ResourceFinder)
                    });
                }
                else
                {
                    // Other sources get one RatingItem per rating reported by the ratings object,
                    // and zero ratings leaves the row empty. A rating that is not visible uses
                    // Hidden, which, unlike Collapsed, keeps its slot in the layout.
                    for (int n = e.NowPlayingRatings.numberOfRatings(), i = 0; i < n; ++i)
                    {
                        NowPlayingButtonItems.Add(new RatingItem(i, e.NowPlayingRatings) { 
                            Text = e.NowPlayingRatings.getRatingDisplayString(i),
                            Visibility = e.NowPlayingRatings.isRatingVisible(i) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden,
                            Images = Listener.Singleton.Root.ArtworkFinder.FindNowPlayingButton(e.NowPlayingRatings, i, ResourceFinder)
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when getProperty does not return SC_RET_OK, or when the value is null or
        /// empty and includeEmptyProperties is false. Otherwise the label comes from
        /// getPropertyLabel and a null value is stored as an empty string.
        /// </summary>
        private static MetadataItem GetMetadataItem(SCINowPlayingSource nowPlayingSource, SCNPMetadataType type, bool includeEmptyProperties)
        {
            String property = null;
            if (nowPlayingSource.getProperty((int)type, out property) == SCRet.SC_RET_OK)
            {
                if (includeEmptyProperties || (property != "" && property != null))
                {
                    nowPlayingSource.getPropertyLabel((int)type);
                    return new MetadataItem { Label = nowPlayingSource.getPropertyLabel((int)type), Property = property ?? "" };
                }
            }
            return null;
        }

        public Visibility AlarmIconVisibility
        {
            get { return (AlarmState == AlarmState.Running) ? Visibility.Visible : Visibility.Collapsed; }
        }

        public Visibility SnoozeIconVisibility
        {
            get { return (AlarmState == AlarmState.Snoozed) ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// Unlike the other setters, this one raises PropertyChanged on every assignment, even when
        /// the value is unchanged.
        /// </summary>
        public Visibility RadiotimeVisibility
        {
            get { return radiotimeVisibility; }
            set
            {
                radiotimeVisibility = value;
                OnPropertyChanged("RadiotimeVisibility");
            }
        }

        /// <summary>
        /// Alarm and snooze events both carry the full AlarmState, so either handler just copies
        /// it.
        /// </summary>
        private void AlarmRunningChanged(object sender, NowPlayingAlarmStateEventArgs e)
        {
            AlarmState = e.AlarmState;
        }

        private void SnoozeRunningChanged(object sender, NowPlayingAlarmStateEventArgs e)
        {
            AlarmState = e.AlarmState;
        }

        /// <summary>
        /// Only the generation is updated here; the timer's other data is refreshed through
        /// SleepTimer.Update when the zone group changes.
        /// </summary>
        private void SleepTimerGenerationChanged(object sender, NowPlayingSleepTimerEventArgs e)
        {
            SleepTimer.Generation = e.Generation;
        }
    }
}
