using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;


namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// A view mode for a zone group
    /// </summary>
    public class ZoneGroupViewModel : AbstractViewModel<SCIZoneGroup>
    {
        /// <summary>
        /// This is the upper bound on rows in the collapsed list. Update lowers it by one when the
        /// group has seven or more devices.
        /// </summary>
        private const int MaxZonePlayersWhenCollapsed = 6;
        private NowPlayingEventSink nowPlayingEventSink = null;
        private VolumeViewModel volume = null;
        private string id = null;
        private bool isCompatible = false;
        private bool isCompatibleVisible = false;
        private bool isUnused = false;
        private bool isUnbondedSUB = false;
        private bool isUnregistered = false;
        private bool isPlayingTVAudio = false;
        private string modelName = null;
        private Utilities.ObservableCollectionWithIsValid<ZonePlayerViewModel> zonePlayerViewModels = new Utilities.ObservableCollectionWithIsValid<ZonePlayerViewModel>();
        private Utilities.ObservableCollectionWithIsValid<ZonePlayerViewModel> collapsedZonePlayerViewModels = new Utilities.ObservableCollectionWithIsValid<ZonePlayerViewModel>();
        private int moreZonePlayers = 0;
        private bool isExpanded = false;
        private bool isCurrentZoneGroup = false;
        private bool isHighlightedZoneGroup = false;
        private bool isNoMusic = false;
        private string oneLineMetadata = null;
        private string lineOneMetadata = null;
        private string lineTwoMetadata = null;
        private MetadataItem realMetadataLine1 = null;
        private MetadataItem realMetadataLine2 = null;
        private MetadataItem realMetadataLine3 = null;
        private FrameworkElement resourceFinderForGroupingDialog = null;
        private AlbumArtItem albumArtForGroupingDialog = null;
        private string playIconKey = "";
        private bool isPlayPauseEnabled = false;
        private NextPlayState nextPlayState = NextPlayState.Play;
        private PlaybackState playbackState = PlaybackState.Stop;

        /// <summary>
        /// The playback state.
        /// </summary>
        public enum PlaybackState
        {
            /// <summary>
            /// MusicChanged maps both PLAYING and TRANSITIONING to Play, and both STOPPED and
            /// UNKNOWN to Stop.
            /// </summary>
            Play,
            Pause,
            Stop
        };

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="household">The Welratra household in which this view model exists.</param>
        public ZoneGroupViewModel(SCIHousehold household)
        {
            // Household may be null. In that case Update builds no Volume, and NeedsUpdate treats
            // cross-version mode as off.
            this.Household = household;
        }
        
        /// <summary>
        /// Gets the household whence this zone group view model came.
        /// </summary>
        public virtual SCIHousehold Household { get; private set; }

        /// <summary>
        /// Gets the model item for this zone group.
        /// </summary>
        public virtual SCIZoneGroup ZoneGroup { get; private set; }

        /// <summary>
        /// Gets the <see cref="NowPlayingEventSink"/> for this zone group view model.
        /// </summary>
        public virtual NowPlayingEventSink NowPlayingEventSink
        {
            get
            {
                return this.nowPlayingEventSink;
            }

            private set
            {
                this.nowPlayingEventSink = value;
            }
        }

        /// <summary>
        /// Gets the <see cref="VolumeViewModel"/> for this zone group view model.
        /// </summary>
        public virtual VolumeViewModel Volume
        {
            get
            {
                return this.volume;
            }

            private set
            {
                this.volume = value;
                this.OnPropertyChanged("Volume");
            }
        }

        /// <summary>
        /// Updates the view model with the results of the new model.  The new model is assumed to be from 
        /// the same HH.  If this ViewModel is invalid, the Listener will destroy it.  
        /// </summary>
        /// <param name="model">The new model.</param>
        /// <exception cref="ViewModelStateException">If the incoming zone group does not match the one this view model is holding.</exception>
        public override void Update(SCIZoneGroup model)
        {
            // A null model means the zone group is gone, so the view model invalidates itself
            // instead of updating.
            if (null == model)
            {
                this.Invalidate();
                return;
            }

            // From here until the end of Update, the view model and both collections report
            // invalid. If an exception is thrown in between, for example on an Id mismatch, they
            // stay invalid.
            IsModelValid = false;

            if (ZonePlayerViewModels != null)
                ZonePlayerViewModels.IsValid = false;

            if (CollapsedZonePlayerViewModels != null)
            {
                CollapsedZonePlayerViewModels.IsValid = false;
            }

            ZoneGroup = model;

            // A toggle still running is cancelled here because Transport is cleared below.
            if ((togglePlayOperation != null) && (togglePlayOperation.IsRunning))
            {
                togglePlayOperation.Cancel();
            }

            // Detach from the previous sink before a new one is made below, so the old sink no
            // longer calls MusicChanged on this view model.
            if (this.NowPlayingEventSink != null)
                this.NowPlayingEventSink.MusicChanged.Event -= this.MusicChanged;

            // check that the models still match
            if (null != this.Id && this.Id != model.getID())
                throw new ViewModelStateException("ZoneGroupViewModel cannot update zone group - Id is different.");

            // The first Update sets Id. Every later Update must carry the same Id, or the check
            // above throws.
            this.Id = model.getID();
            this.IsCompatibleVisible = model.isCompatibleAndVisible();
            this.IsCompatible = model.isCompatible();
            this.IsUnbondedSUB = model.isUnbondedSUB();
            this.IsUnused = model.isUnconfigured();
            this.IsUnregistered = model.isUnregistered();
            // The playback fields are reset and Transport is cleared until the new sink reports.
            // While Transport is null, TogglePlayCanExecute returns false.
            this.IsPlayPauseEnabled = false;
            this.CurrentPlaybackState = PlaybackState.Stop;
            this.Transport = null;
            this.NowPlayingBehaviors = null;

            // setup Volume
            if (volume != null)
            {
                // The previous volume view model is invalidated and dropped before a new one is
                // built. With no Household, Volume stays null and devices are not registered with
                // it.
                volume.Invalidate();
                volume = null;
            }

            if (Household != null)
            {
                this.Volume = new VolumeViewModel(this.Household);
                this.Volume.Update(model.QueryInterface<SCIGroupVolume>());
            }

            // setup the zone player views

            // this code supports an update when the ZPVMs don't change.  However, it's not buying us
            // a lot right now.  We need to go through the work though.
            Dictionary<string, ZonePlayerViewModel> dictionaryOfZonePlayerViewModels = new Dictionary<string, ZonePlayerViewModel>();
            // Existing view models are indexed by Id so that devices still in the group keep their
            // view model. Add throws if two entries share an Id.
            foreach (ZonePlayerViewModel zonePlayerViewModel in this.ZonePlayerViewModels)
            {
                if (null != zonePlayerViewModel) // should never be null
                    dictionaryOfZonePlayerViewModels.Add(zonePlayerViewModel.Id, zonePlayerViewModel);
            }

            this.ZonePlayerViewModels.Clear();
            int count = 0;
            this.MoreZonePlayers = 0;

            this.CollapsedZonePlayerViewModels.Clear();
            if ((model.isUnconfigured()) || (model.isUnregistered()))
            {
                // ModelName is reset only for groups in setup. A configured group with no devices
                // keeps its previous ModelName.
                this.ModelName = null;
            }

            int maxZonePlayersWhenCollapsed = ZoneGroupViewModel.MaxZonePlayersWhenCollapsed;
            // With seven or more devices one row is given up, so the collapsed list shows five and
            // MoreZonePlayers counts the rest. For example, 7 devices give 5 shown and
            // MoreZonePlayers 2. Exactly 6 devices all fit and MoreZonePlayers stays 0.
            if ((null != model.getDevices()) && (7 <= model.getDevices().count()))
                maxZonePlayersWhenCollapsed--;

            foreach (SCIDevice device in new Collection<SCIDevice>(model.getDevices()))
            {
                // Null devices are skipped and do not advance count.
                if (null != device)
                {
                    ZonePlayerViewModel zonePlayerViewModel;
                    string id = device.getID();
                    // A reused view model is removed from the dictionary, so whatever remains
                    // after the loop belongs to devices that left the group.
                    if (dictionaryOfZonePlayerViewModels.TryGetValue(id, out zonePlayerViewModel) && (null != zonePlayerViewModel))
                    {
                        // Restore to the new collection, if it's in the dictionary.
                        dictionaryOfZonePlayerViewModels.Remove(id);
                    }
                    else
                    {
                        zonePlayerViewModel = new ZonePlayerViewModel(this);
                    }

                    zonePlayerViewModel.Update(device);

                    if (this.Volume != null)
                        this.Volume.RegisterRealZonePlayer(zonePlayerViewModel);
                    

                    this.ZonePlayerViewModels.Add(zonePlayerViewModel);

                    // The first devices fill the collapsed list. Every device past the limit only
                    // raises MoreZonePlayers.
                    if (count < maxZonePlayersWhenCollapsed)
                        this.CollapsedZonePlayerViewModels.Add(zonePlayerViewModel);
                    else
                        ++this.MoreZonePlayers;

                    ++count;
                    // For an unconfigured or unregistered group, ModelName was reset above and
                    // takes the first device that is unconfigured or unregistered. Otherwise every
                    // device overwrites it, so the last device's model name wins.
                    if ((model.isUnconfigured()) || model.isUnregistered())
                    {
                        // the setup must look like the fresh Welratra version of Welratra so always find the first invididual
                        // unconfigured device for model name
                        if ((!device.isConfigured() || !device.isRegistered()) && (null == this.ModelName))
                        {
                            this.ModelName = device.getDeviceModelDisplayString();
                        }
                    }
                    else
                    {
                        // setup the model name
                        this.ModelName = device.getDeviceModelDisplayString();
                    }
                }
            }

            // invalidate the zp-vms left over
            foreach (ZonePlayerViewModel zonePlayerViewModel in dictionaryOfZonePlayerViewModels.Values)
            {
                if (null != zonePlayerViewModel)
                    zonePlayerViewModel.Invalidate();
            }
            // The property returns the same collection instance throughout, so its change is
            // raised explicitly for bindings that read the property itself.
            this.OnPropertyChanged("ZonePlayerViewModels");

            // Setup things that are mutually exclusive
            SCINowPlaying nowPlaying = model.QueryInterface<SCINowPlaying>();
            if (null != nowPlaying)
            {
                // A new sink is created on each Update. MusicChanged fills metadata, Transport and
                // playback state when the sink reports.
                this.NowPlayingEventSink = new NowPlayingEventSink(nowPlaying);
                this.NowPlayingEventSink.MusicChanged.Event += this.MusicChanged;
            }

            // This must follow the rebuild, because the room name is taken from the first entry of
            // ZonePlayerViewModels.
            this.UpdateRoomName();

            // Validity is restored only after every step above has completed.
            IsModelValid = true;
            if (ZonePlayerViewModels != null)
                ZonePlayerViewModels.IsValid = true;

            if (CollapsedZonePlayerViewModels != null)
                CollapsedZonePlayerViewModels.IsValid = true;
        }

        /// <summary>
        /// Invalidates the view model because the model no longer exists.
        /// </summary>
        public override void Invalidate()
        {
            IsModelValid = false;
            this.ZoneGroup = null;

            if (this.NowPlayingEventSink != null)
                this.NowPlayingEventSink.MusicChanged.Event -= this.MusicChanged;
            this.NowPlayingEventSink = null;

            if (volume != null)
            {
                volume.Invalidate();
                volume = null;
            }

            // Unlike Update, Invalidate does not clear the collection. Each entry is invalidated
            // in place.
            foreach (ZonePlayerViewModel zonePlayerViewModel in this.ZonePlayerViewModels)
            {
                if (null != zonePlayerViewModel)
                    zonePlayerViewModel.Invalidate();
            }

            // The field is set directly, so no CurrentPlaybackState change is raised here.
            this.playbackState = PlaybackState.Stop;
            this.Transport = null;
            this.NowPlayingBehaviors = null;

            // Transport is already null at this point, so transportOperationEnded reports nothing
            // for a cancelled toggle.
            if ((this.togglePlayOperation != null) && (this.togglePlayOperation.IsRunning))
            {
                this.togglePlayOperation.Cancel();
            }
        }

        /// <summary>
        /// Gets the Id of the zone group.
        /// </summary>
        public virtual string Id
        {
            get
            {
                return this.id;
            }

            protected set
            {
                if (this.id != value)
                {
                    this.id = value;
                    this.OnPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the zone group is compatible.
        /// </summary>
        public virtual bool IsCompatible
        {
            get
            {
                return this.isCompatible;
            }
            
            protected set 
            {
                if (this.isCompatible != value)
                {
                    this.isCompatible = value;
                    this.OnPropertyChanged("IsCompatible");
                    // NeedsUpdate is derived from IsCompatible, so its change is raised too.
                    this.OnPropertyChanged("NeedsUpdate");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the zone group is compatible and visible.
        /// </summary>
        public virtual bool IsCompatibleVisible
        {
            get
            {
                return this.isCompatibleVisible;
            }

            protected set
            {
                if (this.isCompatibleVisible != value)
                {
                    this.isCompatibleVisible = value;
                    this.OnPropertyChanged("IsCompatibleVisible");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the zone group is not compatible and visible.
        /// </summary>
        public virtual bool IsNonCompatibleVisible 
        {
            get 
            {
                return !this.isCompatibleVisible || this.isUnbondedSUB || this.IsUnused || this.IsUnregistered;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the zone group is unused.
        /// </summary>
        public virtual bool IsUnused
        {
            get
            {
                return this.isUnused;
            }

            protected set
            {
                if (this.isUnused != value)
                {
                    this.isUnused = value;
                    this.OnPropertyChanged("IsUnused");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating what the zone group is an unbonded SUB.
        /// </summary>
        public virtual bool IsUnbondedSUB
        {
            get
            {
                return this.isUnbondedSUB;
            }

            protected set
            {
                if (this.isUnbondedSUB != value)
                {
                    this.isUnbondedSUB = value;
                    this.OnPropertyChanged("IsUnbondedSUB");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the zone group is unregistered.
        /// </summary>
        public virtual bool IsUnregistered
        {
            get
            {
                return this.isUnregistered;
            }

            protected set
            {
                if (this.isUnregistered != value)
                {
                    this.isUnregistered = value;
                    this.OnPropertyChanged("IsUnregistered");
                    // NeedsUpdate also depends on IsUnregistered, so it is raised here as well.
                    this.OnPropertyChanged("NeedsUpdate");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the zone group needs update.
        /// </summary>
        public virtual bool NeedsUpdate
        {
            get
            {
                bool inCrossVersionMode = false;
                SCIZoneGroupMgr zoneGroupMgr = Household != null ? Household.QueryInterface<SCIZoneGroupMgr>() : null;
                if (null != zoneGroupMgr)
                {
                    inCrossVersionMode = zoneGroupMgr.isInCrossVersionMode();
                }

                // NeedsUpdate is true when the group is incompatible, or when it is unregistered
                // while the household's zone group manager reports cross-version mode. Without a
                // household or manager, cross-version mode counts as off.
                return !this.IsCompatible || (this.IsUnregistered && inCrossVersionMode);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the zone player is playing tv audio.
        /// </summary>
        public virtual bool IsPlayingTVAudio
        {
            get
            {
                return this.isPlayingTVAudio;
            }

            protected set
            {
                if (this.isPlayingTVAudio != value)
                {
                    this.isPlayingTVAudio = value;
                    this.OnPropertyChanged("IsPlayingTVAudio");
                }
            }
        }

        /// <summary>
        /// The model name of the ZP's
        /// </summary>
        public virtual string ModelName
        {
            get
            {
                return this.modelName;
            }

            protected set
            {
                if (this.modelName != value)
                {
                    this.modelName = value;
                    this.OnPropertyChanged("ModelName");
                }
            }
        }

        /// <summary>
        /// The ZPVM's for the Zone group
        /// </summary>
        public virtual Utilities.ObservableCollectionWithIsValid<ZonePlayerViewModel> ZonePlayerViewModels
        {
            get
            {
                return this.zonePlayerViewModels;
            }
        }

        /// <summary>
        /// The ZPVM's for the Zone group that are expandable
        /// </summary>
        public virtual Utilities.ObservableCollectionWithIsValid<ZonePlayerViewModel> CollapsedZonePlayerViewModels
        {
            get
            {
                return this.collapsedZonePlayerViewModels;
            }
        }
        
        /// <summary>
        /// Gets the zone player view models that are visible at the moment.
        /// </summary>
        public virtual Utilities.ObservableCollectionWithIsValid<ZonePlayerViewModel> VisibleZonePlayerViewModels
        {
            get
            {
                if (this.IsExpanded)
                    return this.ZonePlayerViewModels;
                else
                    return this.CollapsedZonePlayerViewModels;
            }
        }

        /// <summary>
        /// Gets the number more zone players.
        /// </summary>
        public virtual int MoreZonePlayers
        {
            get
            {
                return this.moreZonePlayers;
            }
            
            protected set
            {
                if (this.moreZonePlayers != value)
                {
                    this.moreZonePlayers = value;
                    this.OnPropertyChanged("MoreZonePlayers");
                    // IsExpandable is derived from MoreZonePlayers and is true whenever at least
                    // one device is beyond the collapsed limit.
                    this.OnPropertyChanged("IsExpandable");
                }
            }
        }

        /// <summary>
        /// Gets the indication as to whether the zone group is expandable.
        /// </summary>
        public virtual bool IsExpandable
        {
            get
            {
                return this.MoreZonePlayers > 0;
            }
        }

        /// <summary>
        /// Gets or sets the indication as to whether the zone group is expanded.
        /// </summary>
        public virtual bool IsExpanded
        {
            get
            {
                return this.isExpanded;
            }
            
            set
            {
                if (this.isExpanded != value)
                {
                    this.isExpanded = value;
                    this.OnPropertyChanged("IsExpanded");
                    // VisibleZonePlayerViewModels switches lists with IsExpanded, so bindings must
                    // read it again.
                    this.OnPropertyChanged("VisibleZonePlayerViewModels");
                }
            }
        }

        /// <summary>
        /// Gets or sets the indication as to whether the zone group is the Household CurrentZoneGroup.
        /// </summary>
        public virtual bool IsCurrentZoneGroup
        {
            get
            {
                return this.isCurrentZoneGroup;
            }
            
            set
            {
                if (this.isCurrentZoneGroup != value)
                {
                    this.isCurrentZoneGroup = value;
                    this.OnPropertyChanged("IsCurrentZoneGroup");
                }
            }
        }

        /// <summary>
        /// Gets or sets the indication as to whether the zone group is the highlighted.
        /// </summary>
        public virtual bool IsHighlightedZoneGroup
        {
            get
            {
                return this.isHighlightedZoneGroup;
            }

            set
            {
                if (this.isHighlightedZoneGroup != value)
                {
                    this.isHighlightedZoneGroup = value;
                    this.OnPropertyChanged("IsHighlightedZoneGroup");
                }
            }
        }

        /// <summary>
        /// Gets the indication as to whether the zone group is empty.
        /// </summary>
        public virtual bool IsNoMusic
        {
            get
            {
                return this.isNoMusic;
            }

            set
            {
                if (this.isNoMusic != value)
                {
                    this.isNoMusic = value;
                    this.OnPropertyChanged("IsNoMusic");
                }
            }
        }

        /// <summary>
        /// Gets the Metadata string for display in the Room View
        /// </summary>
        public virtual string OneLineMetadata
        {
            get
            {
                return this.oneLineMetadata;
            }

            protected set
            {
                if (this.oneLineMetadata != value)
                {
                    this.oneLineMetadata = value;
                    this.OnPropertyChanged("OneLineMetadata");
                }
            }
        }

        /// <summary>
        /// Gets the first line Metadata string for display in the Now Playing View or Grouping Dialogue
        /// This property value is based on the line1 Metadata from SCPlayMode::ePlayMode_NOW_PLAYING
        /// </summary>
        public virtual string LineOneMetadata
        {
            get
            {
                return this.lineOneMetadata;
            }

            protected set
            {
                if (this.lineOneMetadata != value)
                {
                    this.lineOneMetadata = value;
                    this.OnPropertyChanged("LineOneMetadata");
                }
            }
        }

        /// <summary>
        /// Gets the second line Metadata string for display in the Now Playing View or Grouping Dialogue
        /// This property value is based on the line2 Metadata from SCPlayMode::ePlayMode_NOW_PLAYING
        /// </summary>
        public virtual string LineTwoMetadata
        {
            get
            {
                return this.lineTwoMetadata;
            }

            protected set
            {
                if (this.lineTwoMetadata != value)
                {
                    this.lineTwoMetadata = value;
                    this.OnPropertyChanged("LineTwoMetadata");
                }
            }
        }

        public MetadataItem RealMetadataLine1
        {
            get { return this.realMetadataLine1; }

            protected set
            {
                if (this.realMetadataLine1 != value)
                {
                    this.realMetadataLine1 = value;
                    this.OnPropertyChanged("RealMetadataLine1");
                }
            }
        }

        public MetadataItem RealMetadataLine2
        {
            get { return this.realMetadataLine2; }

            protected set
            {
                if (this.realMetadataLine2 != value)
                {
                    this.realMetadataLine2 = value;
                    this.OnPropertyChanged("RealMetadataLine2");
                }
            }
        }

        public MetadataItem RealMetadataLine3
        {
            get { return this.realMetadataLine3; }

            protected set
            {
                if (this.realMetadataLine3 != value)
                {
                    this.realMetadataLine3 = value;
                    this.OnPropertyChanged("RealMetadataLine3");
                }
            }
        }

        /// <summary>
        /// Gets or sets the resource finder for Grouping Dialog.
        /// </summary>
        public virtual FrameworkElement ResourceFinderForGroupingDialog
        {
            get
            {
                return this.resourceFinderForGroupingDialog;
            }

            set
            {
                if (this.resourceFinderForGroupingDialog != value)
                {
                    this.resourceFinderForGroupingDialog = value;

                    // MusicChanged is handed to the current sink so the grouping dialog art
                    // reflects the new finder. MusicChanged fetches art while a finder is set and
                    // recycles it when the finder is null.
                    if (null != this.NowPlayingEventSink)
                        this.NowPlayingEventSink.MusicChanged.OnEvent(this.NowPlayingEventSink.Sender, this.MusicChanged);
                }
            }
        }

        /// <summary>
        /// Gets the ablum art for Grouping Dialog.
        /// </summary>
        public virtual AlbumArtItem AlbumArtForGroupingDialog
        {
            get
            {
                return this.albumArtForGroupingDialog;
            }

            protected set
            {
                if (this.albumArtForGroupingDialog != value)
                {
                    this.albumArtForGroupingDialog = value;
                    this.OnPropertyChanged("AlbumArtForGroupingDialog");
                }
            }
        }

        /// <summary>
        /// The resource key to the play icon, which reflects the play/pause/stop state of the device.
        /// </summary>
        public virtual string PlayIconKey
        {
            get
            {
                return this.playIconKey;
            }

            protected set
            {
                if (this.playIconKey != value)
                {
                    this.playIconKey = value;
                    this.OnPropertyChanged("PlayIconKey");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the play/pause button is enabled.
        /// </summary>
        public virtual bool IsPlayPauseEnabled
        {
            get
            {
                return this.isPlayPauseEnabled;
            }

            protected set
            {
                if (this.isPlayPauseEnabled != value)
                {
                    this.isPlayPauseEnabled = value;
                    this.OnPropertyChanged("IsPlayPauseEnabled");
                }
            }
        }

        /// <summary>
        /// Gets the next play state to which we would transition in the play/pause button is pressed.
        /// </summary>
        public virtual NextPlayState NextPlayState
        {
            get
            {
                return this.nextPlayState;
            }

            set
            {
                if (this.nextPlayState != value)
                {
                    this.nextPlayState = value;
                    this.OnPropertyChanged("NextPlayState");
                    // NextPlayStateKey is derived from NextPlayState.
                    this.OnPropertyChanged("NextPlayStateKey");
                }
            }
        }

        /// <summary>
        /// The resource key of next play state format for tool tip.
        /// </summary>
        public virtual string NextPlayStateKey
        {
            get
            {
                switch (this.nextPlayState)
                {
                    // Any value outside the three handled states throws rather than returning a
                    // key.
                    default:
                        throw new InvalidOperationException("Got an unexpected next play state");
                    case NextPlayState.Play:
                        return "NEXT_PLAY_STATE_PLAY_FORMAT";
                    case NextPlayState.Pause:
                        return "NEXT_PLAY_STATE_PAUSE_FORMAT";
                    case NextPlayState.Stop:
                        return "NEXT_PLAY_STATE_STOP_FORMAT";
                }
            }
        }

        /// <summary>
        /// Updates the room name, which affects both unadorned room name and the room parts 1 and 2.
        /// </summary>
        public virtual void UpdateRoomName()
        {
            // The first zone player view model is treated as the coordinator. With coordinator
            // "Kitchen" and three players, this gives UnadornedRoomName "Kitchen + 2",
            // RoomNamePart1 "(Kitchen" and RoomNamePart2 " + 2)". With one player it gives
            // "Kitchen", "(Kitchen" and ")". With no players, all three names keep their previous
            // values.
            if (null != this.ZonePlayerViewModels)
            {
                ZonePlayerViewModel coordinator = null;
                if (this.ZonePlayerViewModels.Count > 0)
                    coordinator = this.ZonePlayerViewModels[0];

                if (null != coordinator)
                {
                    if (1 == this.ZonePlayerViewModels.Count)
                    {
                        this.UnadornedRoomName = coordinator.Name;
                        this.RoomNamePart1 = "(" + coordinator.Name;
                        this.RoomNamePart2 = ")";
                    }
                    else if (1 < this.ZonePlayerViewModels.Count)
                    {
                        this.UnadornedRoomName = coordinator.Name + spacePlusSpace + (this.ZonePlayerViewModels.Count - 1).ToString();
                        this.RoomNamePart1 = "(" + coordinator.Name;
                        this.RoomNamePart2 = spacePlusSpace + (this.ZonePlayerViewModels.Count - 1).ToString() + ")";
                    }
                }
            }
        }

        /// <summary>
        /// Non-breaking spaces keep "+ N" on the same line as the room name.
        /// </summary>
        private const string spacePlusSpace = "\u00A0+\u00A0";
        private const string openParen = "(";
        private const string closeParen = ")";
        private string roomNamePart1 = null;
        private string roomNamePart2 = null;
        private string unadornedRoomName = null;

        /// <summary>
        /// Gets or sets the first part of the room name, i.e. everything before the " + N".
        /// </summary>
        public virtual string RoomNamePart1
        {
            get
            {
                return this.roomNamePart1;
            }

            set
            {
                this.roomNamePart1 = value;
                this.OnPropertyChanged("RoomNamePart1");
            }
        }

        /// <summary>
        /// Gets or sets the second part of the room name, i.e. everything after the " + N".
        /// </summary>
        public virtual string RoomNamePart2
        {
            get
            {
                return this.roomNamePart2;
            }

            set
            {
                this.roomNamePart2 = value;
                this.OnPropertyChanged("RoomNamePart2");
            }
        }

        /// <summary>
        /// Gets or sets the unadorned room name, i.e. ignoring any playback state decorations.
        /// </summary>
        public virtual string UnadornedRoomName
        {
            get
            {
                return this.unadornedRoomName;
            }

            set
            {
                this.unadornedRoomName = value;
                this.OnPropertyChanged("UnadornedRoomName");
            }
        }

        /// <summary>
        /// Gets or sets the playback state of the Zone Group VM.
        /// </summary>
        public virtual PlaybackState CurrentPlaybackState
        {
            get
            {
                return this.playbackState;
            }

            set
            {
                this.playbackState = value;
                this.OnPropertyChanged("CurrentPlaybackState");
            }
        }

        /// <summary>
        /// Gets whether the playback state is PlaybackState.Play.
        /// </summary>
        /// <returns>A value indicating whether the playback state is PlaybackState.Play.</returns>
        public bool IsPlaying()
        {
            return this.CurrentPlaybackState == PlaybackState.Play;
        }

        protected SCINowPlayingTransport Transport { get; set; }

        protected SCINowPlayingBehaviors NowPlayingBehaviors { get; set; }

        private void MusicChanged(object sender, NowPlayingEventArgs e)
        {
            // Get things from the Now Playing event.
            if (null == e.NowPlayingSource || null == e.NowPlayingRatings || null == e.NowPlayingTransport)
                throw new ViewModelStateException("Music changed event does not have data.");

            // Transport is stored first because TogglePlayCanExecute and TogglePlayExecuted read
            // it.
            this.Transport = e.NowPlayingTransport;
            this.NowPlayingBehaviors = e.NowPlayingBehaviors;

            // Handle the two line metadata.
            string line1;
            string line2;
            // On failure both lines fall back to empty strings rather than keeping the previous
            // text.
            if (SCRet.SC_RET_OK == e.NowPlayingSource.getTwoLineMetadata(out line1, out line2))
            {
                this.LineOneMetadata = line1;
                this.LineTwoMetadata = line2;
            }
            else
            {
                this.LineOneMetadata = "";
                this.LineTwoMetadata = "";
            }

            // Handle the one line metadata.
            if (SCRet.SC_RET_OK == e.NowPlayingSource.getOneLineMetadata(out line1))
                this.OneLineMetadata = line1;
            else
                this.OneLineMetadata = "";

            this.IsNoMusic = !this.Transport.hasMusic();

            // Art for the grouping dialog is fetched only while a resource finder is set. When the
            // finder is cleared, the held item is recycled and dropped.
            if (null != this.ResourceFinderForGroupingDialog)
            {
                this.AlbumArtForGroupingDialog = Listener.Singleton.Root.ArtworkFinder.FindAlbumArt(e.NowPlayingSource, this.ResourceFinderForGroupingDialog, this.AlbumArtForGroupingDialog, true);
            }
            else
            {
                if (null != this.AlbumArtForGroupingDialog)
                {
                    Listener.Singleton.Root.ArtworkFinder.RecycleAlbumArtItem(this.AlbumArtForGroupingDialog);
                    this.AlbumArtForGroupingDialog = null;
                }
            }

            switch (this.Transport.getPlaybackState())
            {
                default:
                    throw new ViewModelStateException("The transport playback state is not an expected value.");

                // TRANSITIONING shows as Play and UNKNOWN shows as Stop. Any other value throws.
                case SCNPPlaybackState.SC_NP_PLAYBACK_PLAYING:
                case SCNPPlaybackState.SC_NP_PLAYBACK_TRANSITIONING:
                    this.CurrentPlaybackState = PlaybackState.Play;
                    break;

                case SCNPPlaybackState.SC_NP_PLAYBACK_PAUSED:
                    this.CurrentPlaybackState = PlaybackState.Pause;
                    break;

                case SCNPPlaybackState.SC_NP_PLAYBACK_STOPPED:
                case SCNPPlaybackState.SC_NP_PLAYBACK_UNKNOWN:
                    this.CurrentPlaybackState = PlaybackState.Stop;
                    break;
            }
            // The icon key is built from the enum name, so Pause gives "indicator_pause_enable".
            // Renaming a PlaybackState member changes the resource key that is looked up.
            this.PlayIconKey = "indicator_" + Enum.GetName(typeof(PlaybackState), this.CurrentPlaybackState).ToLowerInvariant() + "_enable";

            this.IsPlayPauseEnabled = this.Transport.isPlayPauseEnabled();
            // The display state is what the button shows, so it is the state a press leads to:
            // PLAY gives Play, PAUSE gives Pause and STOP gives Stop. NextPlayStateKey and
            // TogglePlayExecuted both depend on this mapping.
            switch (this.Transport.getPlayPauseDisplayState())
            {
                default:
                    throw new ViewModelStateException("The play/pause display state is not an expected value.");

                case SCINowPlayingTransport.SCPlayPauseDisplayState.SC_PLAYPAUSE_DISPLAYSTATE_PLAY:
                    this.NextPlayState = Desktop.SCLib.ViewModel.NextPlayState.Play;
                    break;

                case SCINowPlayingTransport.SCPlayPauseDisplayState.SC_PLAYPAUSE_DISPLAYSTATE_PAUSE:
                    this.NextPlayState = Desktop.SCLib.ViewModel.NextPlayState.Pause;
                    break;

                case SCINowPlayingTransport.SCPlayPauseDisplayState.SC_PLAYPAUSE_DISPLAYSTATE_STOP:
                    this.NextPlayState = Desktop.SCLib.ViewModel.NextPlayState.Stop;
                    break;
            }

            this.IsPlayingTVAudio = e.NowPlayingSource.getType() == (int)SCNPSourceType.SC_NP_TYPE_HT_AUDIO_SOURCE;

            // Asynchronous transport errors are logged only. No popup is shown for them.
            string transportError = this.Transport.getAsynchronousErrorString();
            if (!string.IsNullOrWhiteSpace(transportError))
            {
                Listener.Singleton.LogSclibError(transportError);
            }

            // This asks WPF to re-evaluate CanExecute, so the play/pause command reflects the new
            // Transport and IsPlayPauseEnabled.
            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Gets a value describing whether it is currently valid to execute the play/pause command.
        /// </summary>
        public virtual bool TogglePlayCanExecute()
        {
            // Transport is null until the first MusicChanged after Update, and again after
            // Invalidate.
            if (null == this.Transport)
                return false;

            return this.IsPlayPauseEnabled;
        }

        /// <summary>
        /// Executes the play/pause command.
        /// </summary>
        public virtual void TogglePlayExecuted()
        {
            if (!this.IsPlayPauseEnabled)
                throw new InvalidOperationException("TogglePlayExecuted when it cannot execute.");
            if (null == this.Transport)
                throw new InvalidOperationException("TogglePlayExecuted when it cannot execute.");

            // A press while an operation is still running is ignored.
            if ((this.togglePlayOperation != null) && (this.togglePlayOperation.IsRunning))
            {
                return;
            }

            // Each press gets a fresh wrapper. Update and Invalidate cancel it if it is still
            // running.
            this.togglePlayOperation = new OperationWrapper<SCIOp>();
            // Only NextPlayState.Play issues a play op. Both Pause and Stop issue a pause op.
            if (NextPlayState.Play == this.NextPlayState)
            {
                this.togglePlayOperation.Start(() => { return this.Transport.createPlayOp(); }, this.transportOperationEnded);
            }
            else
            {
                this.togglePlayOperation.Start(() => { return this.Transport.createPauseOp(); }, this.transportOperationEnded);
            }
        }

        public void PlayNow(SCIActionDescriptor action)
        {
            // This does nothing unless the action can act on a group and yields a context for this
            // group's Id.
            SCIActionOnGroupDescriptor groupAction = action.QueryInterface<SCIActionOnGroupDescriptor>();
            if (null != groupAction)
            {
                SCIActionContext context = groupAction.getAction(this.Id);
                if (null != context)
                {
                    context.perform();
                }
            }
        }

        /// <summary>
        /// Gets whether the view model holds the same zone group as obj.  Correctly handles invalidated VM's.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj)
                return false;

            ZoneGroupViewModel other = obj as ZoneGroupViewModel;

            if (null == other)
                return false;

            // Invalidated view models compare only by reference. Valid ones are equal when their
            // Ids match.
            if (!this.IsModelValid || !other.IsModelValid) // we can only reference equals
            {
                return Object.ReferenceEquals(this, other);
            }

            return other.Id == this.Id;
        }

        /// <summary>
        /// Gets a hash code based on the zone group Id, or zero for an invalidated VM.
        /// </summary>
        public override int GetHashCode()
        {
            // All invalid view models hash to 0, which keeps the hash consistent with Equals.
            // Because the hash changes when validity or Id changes, a view model used as a key in
            // a hash-based collection is looked up under a different hash after Update or
            // Invalidate.
            if (!this.IsModelValid || null == this.Id)
                return 0;

            return this.Id.GetHashCode();
        }

        /// <summary>
        /// Raises the property changed notification for IsCurrentZoneGroup.
        /// </summary>
        public void EventIsCurrentZoneGroup()
        {
            this.OnPropertyChanged("IsCurrentZoneGroup");
        }

        /// <summary>
        /// This is a static method to be used by any classes that need a modal error display such as an apply action
        /// that fails due to a network error.
        /// </summary>
        /// <param name="errorMessage">The error message to be displayed by the modal popup.</param>
        public static void ShowErrorMessagePopup(string errorMessage)
        {
            // A null or empty message shows nothing. The popup is created with a 4000 ms timeout.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                SCIAction displayError = Listener.Singleton.Library.ActionFactory.createDisplayMessagePopupActionWithError(errorMessage, AsynchronousErrorTimeoutInMilliseconds);

                if (displayError != null)
                    displayError.perform(null);
            }
        }

        OperationWrapper<SCIOp> togglePlayOperation = null;
        private const int AsynchronousErrorTimeoutInMilliseconds = 4000;
        /// <summary>
        /// Handles the end of the toggle play or toggle stop operation.
        /// </summary>
        /// <param name="endState">A value indicating how the operation ended.</param>
        /// <param name="serialNumber">The serial number of the operation.</param>
        /// <param name="sclibResult">The sclib result of the operation.</param>
        public virtual void transportOperationEnded(OperationEndState endState, UInt32 serialNumber, UInt16 sclibResult)
        {
            // Only CompletedWithError is reported, and only while a Transport is held. Any other
            // end state is ignored.
            if (OperationEndState.CompletedWithError == endState && null != this.Transport)
            {
                string innerError = null;
                // For this result the message comes from the transport's play controller log, not
                // from the op result and track URI.
                if (402 == sclibResult) // kSCErr_Connecting
                {
                    this.Transport.getErrorString(SCIXMLResult.eTransportLogPlayController, out innerError);
                }
                else
                {
                    string trackURI = null;
                    this.Transport.getTrackURI(out trackURI);
                    this.Transport.getErrorStringFromOpResultAndURI((ushort)sclibResult, trackURI, out innerError);
                }

                // The error is both logged and shown modally.
                Listener.Singleton.LogSclibError(innerError);
                ZoneGroupViewModel.ShowErrorMessagePopup(innerError);
            }
        }
    }
}
