/*
 * Keeps a WPF-bindable picture of one zone group in step with its SCLib model. Update copies flags
 * from the model, rebuilds the volume view model, reuses or creates one ZonePlayerViewModel per
 * device by Id, and subscribes to the group's now-playing events. Each MusicChanged event then
 * refreshes the metadata lines, album art, playback state, next play/pause state and the enabled
 * flag that TogglePlayCanExecute reports. TogglePlayExecuted starts a play or pause operation on
 * the transport saved by the last event, and transportOperationEnded logs and pops up any error it
 * ends with. Invalidate and a null Update tear down the subscription, volume and child view
 * models.
 */
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using System.Windows.Input;

  using Welratra.Controller.Desktop.SCLib.Controllers;
  using Welratra.Controller.Desktop.SCLib.Resources;
  using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;
  using Welratra.Controller.Desktop.Utilities;
  using Welratra.SCLib.Interop;

  using Interop = Welratra.SCLib.Interop;

  /// <summary>
  /// View Model of Zone Group.
  /// </summary>
  public class ZoneGroupViewModel : AbstractViewModel<Interop.SCIZoneGroup>
  {
    #region Private Constants

    /// <summary>
    /// Max number of room names to show in collapsed state.
    /// </summary>
    private const int MaxZonePlayersWhenCollapsed = 6;
    /// <summary>
    /// Joins the first room name to the count of other rooms; the non-breaking spaces (U+00A0) keep
    /// a line break from being placed beside the plus sign.
    /// </summary>
    private const string spacePlusSpace = "\u00A0+\u00A0";
    /// <summary>
    /// Brackets used by UpdateRoomName: the opening one starts RoomNamePart1 and the closing one
    /// ends RoomNamePart2.
    /// </summary>
    private const string openParen = "(";
    private const string closeParen = ")";

    /// <summary>
    /// This is a constant for the length of time to display an asynchronous error message.
    /// </summary>
    private const int AsynchronousErrorTimeoutInMilliseconds = 4000;

    #endregion Private Constants

    #region Public Enums

    /// <summary>
    /// Simplified playback state set by MusicChanged from the transport; its lowercased name is
    /// built into PlayIconKey, so renaming a member changes the icon resource key.
    /// </summary>
    public enum PlaybackState
    {
      Play,
      Pause,
      Stop
    }

    #endregion Public Enums

    #region Private Fields

    /// <summary>
    /// Sink for the group's now-playing events; MusicChanged is detached from it in Update before a
    /// new sink is made, and again in Invalidate.
    /// </summary>
    private NowPlayingEventSink nowPlayingEventSink;

    /// <summary>
    /// Replaced with a new VolumeViewModel on every Update; the old one is invalidated first.
    /// </summary>
    private VolumeViewModel volume;

    private string id;
    private bool isCompatible;
    private bool isCompatibleVisible;
    private bool isUnused;
    private bool isUnbondedSUB;
    private bool isPlayingTVAudio;
    private string modelName;

    /// <summary>
    /// All players of the group in device order; Update clears and refills it, reusing child view
    /// models by device Id.
    /// </summary>
    private Welratra.Controller.Desktop.Utilities.ObservableCollectionWithIsValid<ZonePlayerViewModel> zonePlayerViewModels = new ObservableCollectionWithIsValid<ZonePlayerViewModel>();
    /// <summary>
    /// The players shown when collapsed: at most MaxZonePlayersWhenCollapsed entries, or one fewer
    /// when the rest are counted in moreZonePlayers.
    /// </summary>
    private Welratra.Controller.Desktop.Utilities.ObservableCollectionWithIsValid<ZonePlayerViewModel> collapsedZonePlayerViewModels = new ObservableCollectionWithIsValid<ZonePlayerViewModel>();
    /// <summary>
    /// Number of players left out of collapsedZonePlayerViewModels; any value above zero makes
    /// IsExpandable true.
    /// </summary>
    private int moreZonePlayers;
    private bool isExpanded = false;
    private bool isCurrentZoneGroup;
    private bool isNoMusic = false;
    private string oneLineMetadata;
    private string lineOneMetadata;
    private string lineTwoMetadata;
    private MetadataItem realMetadataLine1 = null;
    private MetadataItem realMetadataLine2 = null;
    private MetadataItem realMetadataLine3 = null;
    /// <summary>
    /// When set, MusicChanged looks up album art for the grouping dialog through it; when null, any
    /// held art is recycled.
    /// </summary>
    private System.Windows.FrameworkElement resourceFinderForGroupingDialog;
    private AlbumArtItem albumArtForGroupingDialog;
    private string playIconKey = "";
    private bool isPlayPauseEnabled;
    /// <summary>
    /// Mirrors the transport's play/pause display state and decides whether TogglePlayExecuted
    /// starts a play or a pause operation.
    /// </summary>
    private NextPlayState nextPlayState;

    private string roomNamePart1;
    private string roomNamePart2;
    private string unadornedRoomName;

    /// <summary>
    /// Starts as Stop and is reset to Stop by Update and Invalidate until the next MusicChanged
    /// event.
    /// </summary>
    private PlaybackState playbackState = PlaybackState.Stop;

    /// <summary>
    /// Pending play/pause operation.
    /// </summary>
    private OperationWrapper<Interop.SCIOp> togglePlayOperation;

    #endregion

    #region Public properties

    /// <summary>
    /// Needed to build the VolumeViewModel; when null, Update leaves Volume null and registers no
    /// players with it.
    /// </summary>
    public virtual Interop.SCIHousehold Household { get; private set; }

    /// <summary>
    /// Model last passed to Update, or null after Invalidate.
    /// </summary>
    public virtual Interop.SCIZoneGroup ZoneGroup { get; private set; }

    #endregion Public properties

    #region Public Constructors and Destructor

    /// <summary>
    /// Initializes a new instance of the <see cref="ZoneGroupViewModel"/> class.
    /// </summary>
    /// <param name="household">The house hold to be set to.</param>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
    public ZoneGroupViewModel(Welratra.SCLib.Interop.SCIHousehold household)
    {
      // Only the household is stored; Id, ZoneGroup and the player lists stay empty until Update
      // is called with a model.
      this.Household = household;
    }

    #endregion Public Constructors and Destructor

    #region Public Properties

    public virtual NowPlayingEventSink NowPlayingEventSink 
    { 
      get
      {
        return nowPlayingEventSink;
      }
      private set
      {
        nowPlayingEventSink = value;
      }
    }

    /// <summary>
    /// The setter raises a change for Volume, but Update and Invalidate null the backing field
    /// directly, so clearing it alone raises no notification.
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

    #endregion Public Properties

    #region Public Methods and Operators

    /// <summary>
    /// Update the view model from the model.
    /// </summary>
    /// <param name="model">The SCIZoneGroup model to update from.</param>
    public override void Update(Interop.SCIZoneGroup model)
    {
      #region Contract

      // A null model means the group is gone, so the view model is torn down instead of updated.
      if (model == null)
      {
        this.Invalidate();
        return;
      }

      #endregion Contract

      // Marked invalid for the whole rebuild, so Equals falls back to reference equality and
      // GetHashCode returns 0 until the end of Update sets it back.
      IsModelValid = false;

      // disconnect the target so that target.Event -= OnItemWrapperChanged kludge won't blow up
      if (this.ZonePlayerViewModels != null)
      {
        this.ZonePlayerViewModels.IsValid = false;
      }

      if (this.CollapsedZonePlayerViewModels != null)
      {
        this.CollapsedZonePlayerViewModels.IsValid = false;
      }

      this.ZoneGroup = model;

      // If a play/pause operation is running, then cancel it.
      if (togglePlayOperation != null && togglePlayOperation.IsRunning)
      {
        // A play/pause started for the previous state is cancelled so it does not block a new
        // TogglePlayExecuted, which returns early while one is running.
        togglePlayOperation.Cancel();
      }

      if (this.NowPlayingEventSink != null)
      {
        // Detached before the new sink is made so the handler is not attached twice; if the new
        // model exposes no SCINowPlaying, the old sink stays assigned but detached.
        this.NowPlayingEventSink.MusicChanged.Event -= MusicChanged;
      }

      // A view model is bound to one group Id: the first Update sets it, and a later model with
      // another Id throws.
      if (this.Id != null && this.Id != model.getID())
      {
        throw new ViewModelStateException("ZoneGroupViewModel cannot update zone group - Id is different.");
      }

      this.Id = model.getID();
      this.IsCompatibleVisible = model.isCompatibleAndVisible();
      this.IsCompatible = model.isCompatible();
      this.IsUnbondedSUB = model.isUnbondedSUB();
      this.IsUnused = model.isUnconfigured();

      // Play controls are disabled and the state is reset until the new sink raises MusicChanged,
      // which sets them from the transport.
      this.IsPlayPauseEnabled = false;

      this.CurrentPlaybackState = PlaybackState.Stop;

      this.Transport = null;
      this.NowPlayingBehaviors = null;

      // The old volume is invalidated and dropped through the field, so no Volume change is raised
      // until the new one is assigned.
      if (this.volume != null)
      {
        this.volume.Invalidate();
        this.volume = null;
      }

      if (this.Household != null)
      {
        this.Volume = new VolumeViewModel(this.Household);
        this.Volume.Update(model.QueryInterface<Interop.SCIGroupVolume>());
      }

      // Clone ZonePlayerViewModels so we can identify what needs to be removed
      Dictionary<string, ZonePlayerViewModel> unusedZonePlayerViewModels = new Dictionary<string, ZonePlayerViewModel>();
      // Existing children keyed by player Id; Dictionary.Add throws if two children share an Id.
      // Entries still here after the device loop belong to players that left the group.
      foreach (ZonePlayerViewModel zonePlayerViewModel in this.ZonePlayerViewModels)
      {
        if (zonePlayerViewModel != null)
        {
          unusedZonePlayerViewModels.Add(zonePlayerViewModel.Id, zonePlayerViewModel);
        }
      }

      this.ZonePlayerViewModels.Clear();

      int zonePlayerCount = 0;
      this.MoreZonePlayers = 0;
      this.CollapsedZonePlayerViewModels.Clear();

      if (model.isUnconfigured())
      {
        this.ModelName = null;
      }

      // With more devices than fit, one slot gives way to the overflow count: 6 devices give
      // maxRooms 6, all six shown and MoreZonePlayers 0; 8 devices give maxRooms 5, five shown and
      // MoreZonePlayers 3.
      int maxRooms = MaxZonePlayersWhenCollapsed;
      int originalRoomCount = model.getDevices() != null ? model.getDevices().count() : 0;
      if (originalRoomCount > MaxZonePlayersWhenCollapsed)
      {
        maxRooms--;
      }

      // Iterate over the devices
      foreach (Interop.SCIDevice device in new Collection<Interop.SCIDevice>(model.getDevices()))
      {
        // Null devices are skipped and count toward neither the collapsed list nor
        // MoreZonePlayers.
        if (device != null)
        {
          ZonePlayerViewModel zonePlayerViewModel;
          string deviceId = device.getID();

          // Update
          if (unusedZonePlayerViewModels.TryGetValue(deviceId, out zonePlayerViewModel) && zonePlayerViewModel != null)
          {
            // Remove from the bucket of unusedZonePlayerViewModels
            unusedZonePlayerViewModels.Remove(deviceId);
          }
          // Create
          else
          {
            // A device seen for the first time gets a new child that holds a reference to this
            // group.
            zonePlayerViewModel = new ZonePlayerViewModel(this);
          }

          // Reused and new children alike are refreshed from the device before being registered
          // and listed.
          zonePlayerViewModel.Update(device);

          if (this.Volume != null)
          {
            // Registered with the new volume view model each time, since Volume is rebuilt on
            // every Update.
            this.Volume.RegisterRealZonePlayer(zonePlayerViewModel);
          }

          this.ZonePlayerViewModels.Add(zonePlayerViewModel);

          // If the zone player count is more than maxRooms, then
          // start adding the rest of the zone players to MoreZonePlayers
          // Else, add to CollapsedZonePlayerViewModels
          if (zonePlayerCount < maxRooms)
          {
            this.CollapsedZonePlayerViewModels.Add(zonePlayerViewModel);
          }   
          else
          {
            this.MoreZonePlayers++;
          }

          zonePlayerCount++;

          // An unconfigured group takes the model string of its first unconfigured device and
          // keeps it; any other group ends up with the string of its last non-null device, as each
          // one overwrites it.
          if (model.isUnconfigured())
          {
            if (!device.isConfigured() && this.ModelName == null)
            {
              this.ModelName = device.getDeviceModelDisplayString();
            }
          }
          else
          {
            this.ModelName = device.getDeviceModelDisplayString();
          }
        }
      }

      // Invalidate any leftover zone players that are no longer in the bucket
      foreach (ZonePlayerViewModel unusedZonePlayerViewModel in unusedZonePlayerViewModels.Values)
      {
        if (unusedZonePlayerViewModel != null)
        {
          // Players no longer in the group are invalidated, not kept; a later Update that sees the
          // same Id again creates a fresh child.
          unusedZonePlayerViewModel.Invalidate();
        }
      }

      // Raised once after the rebuild so bindings to the property itself refresh.
      this.OnPropertyChanged("ZonePlayerViewModels");

      var nowPlaying = model.QueryInterface<Interop.SCINowPlaying>();
      if (nowPlaying != null)
      {
        // A new sink per Update; MusicChanged fills in the metadata and transport state when it is
        // raised.
        this.NowPlayingEventSink = new NowPlayingEventSink(nowPlaying);
        this.NowPlayingEventSink.MusicChanged.Event += MusicChanged; 
      }

      // Runs after the player list is complete, since the name uses its first entry and its count.
      this.UpdateRoomName();
      
      IsModelValid = true;

      if (this.ZonePlayerViewModels != null)
      {
        // Collections are marked valid only after all children are in place, the counterpart of
        // setting IsValid to false at the start.
        this.ZonePlayerViewModels.IsValid = true;
      }

      if (this.CollapsedZonePlayerViewModels != null)
      {
        this.CollapsedZonePlayerViewModels.IsValid = true;
      }
    }

    /// <summary>
    /// Invalidate the model.
    /// </summary>
    public override void Invalidate()
    {
      // Child players are invalidated but stay in both lists, and Id is kept, so a later Update
      // with the same Id can still find and refresh them.
      this.IsModelValid = false;
      this.ZoneGroup = null;
      if (this.NowPlayingEventSink != null)
      {
        this.NowPlayingEventSink.MusicChanged.Event -= MusicChanged;
      }

      this.NowPlayingEventSink = null;

      if (this.volume != null)
      {
        this.volume.Invalidate();
        this.volume = null;
      }

      foreach (ZonePlayerViewModel zonePlayerViewModel in this.ZonePlayerViewModels)
      {
        if (zonePlayerViewModel != null)
        {
          zonePlayerViewModel.Invalidate();
        }
      }

      // Written to the field, so no CurrentPlaybackState change is raised here, unlike in Update.
      this.playbackState = PlaybackState.Stop;
      this.Transport = null;
      this.NowPlayingBehaviors = null;

      // If a play/pause operation is running, then cancel it.
      if (togglePlayOperation != null && togglePlayOperation.IsRunning)
      {
        togglePlayOperation.Cancel();
      }
    }

    /// <summary>
    /// Gets the Id.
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
    /// Gets a value indicating whether IsCompatible.
    /// </summary>
    public virtual bool IsCompatible
    {
      get
      {
        return this.isCompatible;
      }

      protected set
      {
        // Like the other flag setters here, raises a change only when the value differs.
        if (this.isCompatible != value)
        {
          this.isCompatible = value;
          this.OnPropertyChanged("IsCompatible");
        }
      }
    }

    /// <summary>
    /// Gets a value indicating whether IsCompatibleVisible.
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
    /// Gets a value indicating whether IsUnused. A single player that has no settings and will auto-join a zone group when one is discovered.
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
    /// Gets a value indicating whether IsUnbondedSUB.  Only when no other devices are visisble, should a zone group display a sub and nothing else.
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

    public virtual Welratra.Controller.Desktop.Utilities.ObservableCollectionWithIsValid<ZonePlayerViewModel> ZonePlayerViewModels
    {
      get
      {
        return this.zonePlayerViewModels;
      }
    }

    /// <summary>
    /// ObservableCollection with a max size of n zone player view models for a collapsed zone group
    /// </summary>
    public virtual Welratra.Controller.Desktop.Utilities.ObservableCollectionWithIsValid<ZonePlayerViewModel> CollapsedZonePlayerViewModels
    {
      get
      {
        return collapsedZonePlayerViewModels;
      }
    }

    /// <summary>
    /// Gets ZonePlayerViewModels when expanded or CollapsedZonePlayerViewModels when collapsed
    /// </summary>
    public virtual Welratra.Controller.Desktop.Utilities.ObservableCollectionWithIsValid<ZonePlayerViewModel> VisibleZonePlayerViewModels
    {
      get
      {
        // The IsExpanded setter raises a change for this property, so bindings switch lists when
        // it flips.
        if (IsExpanded)
        {
          return ZonePlayerViewModels;
        }
        else
        {
          return CollapsedZonePlayerViewModels;
        }
      }
    }

    /// <summary>
    /// Gets a value indicating whether there is more zone player view models in a collapased view than those that are displayed
    /// </summary>
    public virtual int MoreZonePlayers
    {
      get
      {
        return this.moreZonePlayers;
      }
      protected set
      {
        // Also raises IsExpandable, which is computed from this count.
        if (this.moreZonePlayers != value)
        {
          this.moreZonePlayers = value;
          this.OnPropertyChanged("MoreZonePlayers");
          this.OnPropertyChanged("IsExpandable");
        }
      }
    }

    /// <summary>
    /// Gets IsExpandable
    /// </summary>
    public virtual bool IsExpandable
    {
      get
      {
        // True when Update left at least one player out of the collapsed list; for example, 7
        // devices give five shown and 2 hidden.
        return this.MoreZonePlayers > 0;
      }
    }

    /// <summary>
    /// Gets IsExpanded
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
          this.OnPropertyChanged("VisibleZonePlayerViewModels");
        }
      }
    }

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
    /// Gets or sets IsNoMusic.  NoMusic means the grid it disabled and looks greyed out.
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
    /// Get the one-line metadata
    /// </summary>
    public virtual string OneLineMetadata
    {
      get
      {
        return oneLineMetadata;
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
    /// Get the line one of the metadata.
    /// </summary>
    public virtual string LineOneMetadata
    {
      get
      {
        return lineOneMetadata;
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
    /// Get the line two of the metadata.
    /// </summary>
    public virtual string LineTwoMetadata
    {
      get
      {
        return lineTwoMetadata;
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

    /// <summary>
    /// Get the object for SetTagDialogs
    /// </summary>
    public MetadataItem RealMetadataLine1
    {
      get
      {
        return realMetadataLine1;
      }
      protected set
      {
        if (realMetadataLine1 != value)
        {
          realMetadataLine1 = value;
          this.OnPropertyChanged("RealMetadataLine1");
        }
      }
    }

    /// <summary>
    /// Get the object for SetTagDialogs
    /// </summary>
    public MetadataItem RealMetadataLine2
    {
      get
      {
        return realMetadataLine2;
      }
      protected set
      {
        if (realMetadataLine2 != value)
        {
          realMetadataLine2 = value;
          this.OnPropertyChanged("RealMetadataLine2");
        }
      }
    }

    /// <summary>
    /// Gets or sets RealMetadataLine3.
    /// </summary>
    public MetadataItem RealMetadataLine3
    {
      get
      {
        return realMetadataLine3;
      }
      protected set
      {
        if (realMetadataLine3 != value)
        {
          realMetadataLine3 = value;
          this.OnPropertyChanged("RealMetadataLine3");
        }
      }
    }

    public virtual System.Windows.FrameworkElement ResourceFinderForGroupingDialog
    {
      get
      {
        return resourceFinderForGroupingDialog;
      }
      // No property change is raised; instead the sink is asked to raise MusicChanged again, so
      // album art is fetched with the new finder or recycled when it is null.
      set
      {
        if (resourceFinderForGroupingDialog != value)
        {
          resourceFinderForGroupingDialog = value;
          // force a holistic layout by pretending the nowplaying event happened.
          if (this.NowPlayingEventSink != null)
          {
            NowPlayingEventSink.MusicChanged.OnEvent(this.NowPlayingEventSink.Sender, MusicChanged);
          }
        }
      }
    }

    public virtual AlbumArtItem AlbumArtForGroupingDialog
    {
      get
      {
        return albumArtForGroupingDialog;
      }
      protected set
      {
        if (albumArtForGroupingDialog != value)
        {
          albumArtForGroupingDialog = value;
          this.OnPropertyChanged("AlbumArtForGroupingDialog");
        }
      }
    }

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
    /// Set from the transport in MusicChanged; also raises NextPlayStateKey, which is derived from
    /// it.
    /// </summary>
    public virtual NextPlayState NextPlayState
    {
      get
      {
        return this.nextPlayState;
      }
      set
      {
        if (nextPlayState != value)
        {
          nextPlayState = value;
          this.OnPropertyChanged("NextPlayState");
          this.OnPropertyChanged("NextPlayStateKey");
        }
      }
    }

    public virtual string NextPlayStateKey
    {
      get
      {
        // Maps each state to a format resource key; a value outside Play, Pause and Stop throws.
        if (nextPlayState == NextPlayState.Play)
        {
          return "NEXT_PLAY_STATE_PLAY_FORMAT";
        }
        
        if (nextPlayState == NextPlayState.Pause)
          return "NEXT_PLAY_STATE_PAUSE_FORMAT";

        if (nextPlayState == NextPlayState.Stop)
          return "NEXT_PLAY_STATE_STOP_FORMAT";
        
        throw new System.InvalidOperationException("Got an unexpected next play state");
      }
    }

    /// <summary>
    /// update the room name parts of a zone group
    /// </summary>
    public virtual void UpdateRoomName()
    {
      // With no players nothing is changed, so earlier name parts are kept. Example: three
      // players, the first named Kitchen, give UnadornedRoomName "Kitchen + 2", RoomNamePart1
      // "(Kitchen" and RoomNamePart2 " + 2)", with non-breaking spaces around the plus.
      if (this.ZonePlayerViewModels != null)
      {
        ZonePlayerViewModel firstZonePlayerViewModel = null;
        if (this.ZonePlayerViewModels.Count > 0)
        {
          firstZonePlayerViewModel = this.ZonePlayerViewModels[0];
        }
        if (firstZonePlayerViewModel != null)
        {
          // A single player gets no count: "(Kitchen" and ")".
          if (this.ZonePlayerViewModels.Count == 1)
          {
            UnadornedRoomName = firstZonePlayerViewModel.Name;
            RoomNamePart1 = openParen + firstZonePlayerViewModel.Name;
            RoomNamePart2 = closeParen;
          }
          else if (this.ZonePlayerViewModels.Count > 1)
          {
            UnadornedRoomName = firstZonePlayerViewModel.Name + spacePlusSpace + (ZonePlayerViewModels.Count - 1);

            RoomNamePart1 = openParen + firstZonePlayerViewModel.Name;
            RoomNamePart2 = spacePlusSpace + (ZonePlayerViewModels.Count - 1) + closeParen;
          }
        }
      }
    }

    public virtual string RoomNamePart1
    {
      get
      {
        return this.roomNamePart1;
      }
      set
      {
        // Unlike most setters here, the name parts and CurrentPlaybackState raise a change even
        // when the value is unchanged.
        this.roomNamePart1 = value;
        this.OnPropertyChanged("RoomNamePart1");
      }
    }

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
    /// Read from the state last set by MusicChanged, not queried from the transport.
    /// </summary>
    public bool IsPlaying()
    {
      return CurrentPlaybackState == PlaybackState.Play;
    }

    #endregion

    #region Protected Properties

    /// <summary>
    /// Saved from the latest MusicChanged event and cleared by Update and Invalidate;
    /// TogglePlayCanExecute returns false while it is null.
    /// </summary>
    protected Interop.SCINowPlayingTransport Transport { get; set; }
    protected Interop.SCINowPlayingBehaviors NowPlayingBehaviors { get; set; }

    #endregion Protected Properties

    #region Internal Methods

    /// <summary>
    /// MusicChanged event handler.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Event arguments.</param>
    private void MusicChanged(object sender, NowPlayingEventArgs e)
    {
      // Source, ratings and transport are required; behaviors may be null and are stored as given.
      if (e.NowPlayingSource == null || e.NowPlayingRatings == null || e.NowPlayingTransport == null)
      {
        throw new ViewModelStateException("Music changed event does not have data.");
      }

      this.Transport = e.NowPlayingTransport;
      this.NowPlayingBehaviors = e.NowPlayingBehaviors;

      string lineOneMetadataLocal;
      string lineTwoMetadataLocal;
      
      // A failed metadata call blanks the lines rather than keeping the previous text.
      Interop.SCRet scretTuple = e.NowPlayingSource.getTwoLineMetadata(out lineOneMetadataLocal, out lineTwoMetadataLocal);

      if (scretTuple == SCRet.SCRET_SUCCESS)
      {
        this.LineOneMetadata = lineOneMetadataLocal;
        this.LineTwoMetadata = lineTwoMetadataLocal;
      }
      else
      {
        this.LineOneMetadata = "";
        this.LineTwoMetadata = "";
      }    
      string oneLineMetadataLocal;
      if (e.NowPlayingSource.getOneLineMetadata(out oneLineMetadataLocal) == SCRet.SCRET_SUCCESS)
      {
        this.OneLineMetadata = oneLineMetadataLocal;
      }
      else
      {
        this.OneLineMetadata = "";
      }
      
      this.IsNoMusic = !this.Transport.hasMusic();

      // Art is fetched only while a finder has been supplied, with the current item passed in
      // alongside it; without a finder, any held item is handed back for recycling and cleared.
      if (this.ResourceFinderForGroupingDialog != null)
      {
        this.AlbumArtForGroupingDialog = Listener.Singleton.Root.ArtworkFinder.FindAlbumArt(e.NowPlayingSource, ResourceFinderForGroupingDialog, AlbumArtForGroupingDialog, true);
      }
      else
      {
        if (AlbumArtForGroupingDialog != null)
        {
          Listener.Singleton.Root.ArtworkFinder.RecycleAlbumArtItem(AlbumArtForGroupingDialog);
          AlbumArtForGroupingDialog = null;
        }
      }
      
      Interop.SCNPPlaybackState state = this.Transport.getPlaybackState();

      // Mapped by offset from SCNP_PS_BEFORE_FIRST: 0 and 3 give Stop, 1 gives Play, 2 gives
      // Pause, and any other offset throws.
      switch (state - Interop.SCNPPlaybackState.SCNP_PS_BEFORE_FIRST)
      {
        case 0:
        case 3: // SCNP_PS_TRANSITIONING is the same as stopped in this case.
          this.CurrentPlaybackState = PlaybackState.Stop;
          break;
        case 1:
          this.CurrentPlaybackState = PlaybackState.Play;
          break;
        case 2:
          this.CurrentPlaybackState = PlaybackState.Pause;
          break;
        default:
          throw new ViewModelStateException("The transport playback state is not an expected value.");
      }

      // Example: Pause gives "indicator_pause_enable".
      this.PlayIconKey = "indicator_" + System.Enum.GetName(typeof(PlaybackState), this.CurrentPlaybackState).ToLowerInvariant() + "_enable";
      
      this.IsPlayPauseEnabled = Transport.isPlayPauseEnabled();
      // The display state, not the playback state, decides NextPlayState; an unknown value throws
      // after IsPlayPauseEnabled and the icon key are already set.
      switch (this.Transport.getPlayPauseDisplayState())
      {
        case Welratra.SCLib.Interop.SCINowPlayingTransport.SCPlayPauseDisplayState.SCPDS_PLAY:
          this.NextPlayState = NextPlayState.Play;
          break;
        case Welratra.SCLib.Interop.SCINowPlayingTransport.SCPlayPauseDisplayState.SCPDS_PAUSE:
          this.NextPlayState = NextPlayState.Pause;
          break;
        case Welratra.SCLib.Interop.SCINowPlayingTransport.SCPlayPauseDisplayState.SCPDS_STOP:
          this.NextPlayState = NextPlayState.Stop;
          break;
        default:
          throw new ViewModelStateException("The play/pause display state is not an expected value.");
      }

      // IsPlayingTVAudio is true exactly when the source type is line-in.
      this.IsPlayingTVAudio = e.NowPlayingSource.getType() == SCIAVSource.SCSOURCETYPE_LINEINSOURCE;

      string asynchronousError = this.Transport.getAsynchronousErrorString();
      // Only logged here; unlike operation errors, it is not shown as a popup.
      if (!string.IsNullOrWhiteSpace(asynchronousError))
      {
        Listener.Singleton.LogSclibError(asynchronousError);
      }

      // Makes WPF re-query command CanExecute, so commands bound to TogglePlayCanExecute pick up
      // the new enabled state.
      CommandManager.InvalidateRequerySuggested();
    }

    /// <summary>
    /// False until a MusicChanged event has stored a transport, then follows the transport's
    /// play/pause enabled flag.
    /// </summary>
    public virtual bool TogglePlayCanExecute()
    {
      if (this.Transport == null)
      {
        return false;
      }

      return IsPlayPauseEnabled;
    }

    public virtual void TogglePlayExecuted()
    {
      // Callers should check TogglePlayCanExecute first; either of its failing conditions throws
      // here instead of returning.
      if (!IsPlayPauseEnabled)
      {
        throw new System.InvalidOperationException("TogglePlayExecuted when it cannot execute.");
      }

      if (this.Transport == null)
      {
        throw new System.InvalidOperationException("TogglePlayExecuted when it cannot execute.");
      }

      // A second toggle while an operation runs is ignored rather than queued.
      if (togglePlayOperation != null && togglePlayOperation.IsRunning)
      {
        return;
      }

      togglePlayOperation = new OperationWrapper<Interop.SCIOp>();

      // Play starts a play operation, while Pause and Stop both start a pause operation. The
      // lambda reads Transport when the wrapper calls it, and transportOperationEnded receives the
      // outcome.
      if (this.NextPlayState == NextPlayState.Play)
      {
        togglePlayOperation.Start(()=>{return this.Transport.createPlayOp();}, transportOperationEnded);
      }
      else
      {
        togglePlayOperation.Start(()=>{return this.Transport.createPauseOp();}, transportOperationEnded);
      }
    } 

    /// <summary>
    /// Execute play from the actions list.
    /// </summary>
    /// <param name="action">action to be executed.</param>
    public void PlayNow(SCIActionDescriptor action)
    {
      // Only group-scoped actions are handled; the action context is looked up by this group's Id,
      // and a null descriptor or context does nothing.
      SCIActionOnGroupDescriptor grouppedAction = action.QueryInterface<SCIActionOnGroupDescriptor>();

      if (grouppedAction != null)
      {
        SCIActionContext playContext = grouppedAction.getAction(this.Id);
        if (playContext != null)
        {
          playContext.perform();
        }
      }
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      ZoneGroupViewModel other = obj as ZoneGroupViewModel;

      if (other == null)
      {
        return false;
      }

      // While either side is invalid, including during Update, identity is by reference only; once
      // both are valid, two instances with the same group Id are equal.
      if (!this.IsModelValid || !other.IsModelValid)
      {
        return object.ReferenceEquals(this, other);
      }

      return other.Id == this.Id;
    }

    public override int GetHashCode()
    {
      // Returns 0 whenever Equals may fall back to reference equality, so equal objects share a
      // hash; the value changes as the view model becomes valid or invalid.
      if (!this.IsModelValid)
      {
        return 0;
      }

      if (this.Id == null)
      {
        return 0;
      }

      return this.Id.GetHashCode();
    }

    public void EventIsCurrentZoneGroup()
    {
      // Raises the change without altering the flag, for callers that need bindings to re-read it.
      this.OnPropertyChanged("IsCurrentZoneGroup");
    }

    public static void ShowErrorMessagePopup(string errorMessage)
    {
      if (!string.IsNullOrEmpty(errorMessage))
      {
        // The popup uses AsynchronousErrorTimeoutInMilliseconds (4000 ms) and is performed with no
        // action context; a null or empty message, or a null action, shows nothing.
        SCIAction action = Listener.Singleton.Library.ActionFactory.createDisplayMessagePopupActionWithError(errorMessage, ZoneGroupViewModel.AsynchronousErrorTimeoutInMilliseconds);

        if (action != null)
        {
          action.perform((SCIActionContext)null);
        }
      }
    }

    public virtual void transportOperationEnded(OperationEndState endState, uint serialNumber, ushort sclibResult)
    {
      // Only failures are reported, and only while a transport is still held; other end states
      // finish silently.
      if (endState == OperationEndState.CompletedWithError)
      {
        if (this.Transport != null)
        {
          string error = null;

          // A media server error takes the transport's generic operation-failed string; any other
          // result is turned into text from the result code and the current track URI.
          if (sclibResult == SCResult.SC_MEDIA_SERVER_ERROR)
          {
            this.Transport.getErrorString((ushort)SCIConstants.SC_MSG_TYPE_OP_FAILED, ref error);
          }
          else
          {
            string sourceURI = null;
            this.Transport.getTrackURI(ref sourceURI);
            this.Transport.getErrorStringFromOpResultAndURI(sclibResult, sourceURI, ref error);
          }

          // The same text is both logged and shown; ShowErrorMessagePopup skips it if it is null
          // or empty.
          Listener.Singleton.LogSclibError(error);

          ZoneGroupViewModel.ShowErrorMessagePopup(error);
        }
      }
    }

    #endregion // Internal Methods
  }
}
