namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;
    using Welratra.Controller.Desktop.Utilities;

    /// <summary>
    /// Zone group view model abstract proxy
    /// </summary>
    public abstract class ZoneGroupViewModelAbstractProxy : ZoneGroupViewModel
    {
        /// <summary>
        /// Event for real zone group changing
        /// </summary>
        private EventHandler realZoneGroupChanged;

        /// <summary>
        /// The real zone group view model
        /// </summary>
        private ZoneGroupViewModel realZoneGroupViewModel;

        /// <summary>
        /// Cache of the now playing event sink.
        /// </summary>
        private NowPlayingEventSink cachedNowPlayingEventSink;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZoneGroupViewModelAbstractProxy"/> class.
        /// </summary>
        protected ZoneGroupViewModelAbstractProxy()
            : base(null)
        {
        }

        /// <summary>
        /// Event raised when the real group is changed.
        /// </summary>
        public event EventHandler RealZoneGroupChanged
        {
            // Lock-free add: combine against a snapshot and publish it only if the field still
            // holds that snapshot, so two threads subscribing at once cannot drop each other's
            // handler.
            add
            {
                EventHandler realZoneGroupChangedHandler;
                EventHandler priorEventHandler = this.realZoneGroupChanged;
                do
                {
                    realZoneGroupChangedHandler = priorEventHandler;
                    EventHandler updatedEventHandler = (EventHandler)Delegate.Combine(realZoneGroupChangedHandler, value);
                    // CompareExchange returns the value it found; if that differs from the
                    // snapshot, another thread changed the list in between, so the loop retries
                    // with that newer list.
                    priorEventHandler = System.Threading.Interlocked.CompareExchange(ref this.realZoneGroupChanged, updatedEventHandler, realZoneGroupChangedHandler);
                }
                while (priorEventHandler != realZoneGroupChangedHandler);
            }

            // Same compare-and-swap retry as add; removing a handler that was never added leaves
            // the list unchanged and still ends the loop.
            remove
            {
                EventHandler realZoneGroupChangedHandler;
                EventHandler priorEventHandler = this.realZoneGroupChanged;
                do
                {
                    realZoneGroupChangedHandler = priorEventHandler;
                    EventHandler updatedEventHandler = (EventHandler)Delegate.Remove(realZoneGroupChangedHandler, value);
                    priorEventHandler = System.Threading.Interlocked.CompareExchange(ref this.realZoneGroupChanged, updatedEventHandler, realZoneGroupChangedHandler);
                }
                while (priorEventHandler != realZoneGroupChangedHandler);
            }
        }

        /// <summary>
        /// Trigger realChangedChanged event
        /// </summary>
        private void OnRealZoneGroupChanged()
        {
            // Reads the field twice, so a removal on another thread between the check and the call
            // can leave null here; only the single-thread case is covered.
            if (this.realZoneGroupChanged != null)
            {
                this.realZoneGroupChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the real zone group view model
        /// </summary>
        /// <value>The real zone group view model</value>
        public ZoneGroupViewModel RealZoneGroupViewModel
        {
            get
            {
                return this.realZoneGroupViewModel; 
            }

            set
            {
                // Unhook from the outgoing group first, so it can no longer push PropertyChanged
                // through this proxy after the switch.
                if (this.realZoneGroupViewModel != null)
                {
                    this.realZoneGroupViewModel.PropertyChanged -= this.realZoneGroupViewModel_PropertyChanged;
                }

                // Order matters: derived classes see the old group while it is still current, then
                // the new group right after the field is written, and both run before any listener
                // is told.
                this.RealZoneGroupViewModelChanging(this.realZoneGroupViewModel);
                
                this.realZoneGroupViewModel = value; 

                // The new value may be null; derived classes must accept a null group here.
                this.RealZoneGroupViewModelChanged(this.realZoneGroupViewModel);

                // Subscribing only after the swap means events from the new group always reach
                // listeners that read the new group through this proxy.
                if (this.realZoneGroupViewModel != null)
                {
                    this.realZoneGroupViewModel.PropertyChanged += this.realZoneGroupViewModel_PropertyChanged;
                }

                // this has all manner of things added/removed but we are going to assume that the simple minded
                // approach of sending property changed for all of them here and having the UI consult our
                // properties instead of those on the real zone group view model will be no more a problem than
                // it was before.
                OnPropertyChanged("RealZoneGroupViewModel");
                // Every proxied property is re-announced because the whole source changed; any
                // property added to this class that reads through the real group must be added to
                // this list, or bindings will keep the old group's value.
                OnPropertyChanged("IsModelValid");
                OnPropertyChanged("NowPlayingEventSink");
                OnPropertyChanged("Volume");
                OnPropertyChanged("Id");
                OnPropertyChanged("IsCompatible");
                OnPropertyChanged("IsCompatibleVisible");
                OnPropertyChanged("IsUnbondedSUB");
                OnPropertyChanged("IsPlayingTVAudio");
                OnPropertyChanged("IsUnused");
                OnPropertyChanged("ModelName");
                OnPropertyChanged("ZonePlayerViewModels");
                OnPropertyChanged("CollapsedZonePlayerViewModels");
                OnPropertyChanged("VisibleZonePlayerViewModels");
                OnPropertyChanged("MoreZonePlayers");
                OnPropertyChanged("IsExpandable");
                OnPropertyChanged("IsExpanded");
                OnPropertyChanged("IsCurrentZoneGroup");
                OnPropertyChanged("OneLineMetadata");
                OnPropertyChanged("IsNoMusic");
                OnPropertyChanged("LineOneMetadata");
                OnPropertyChanged("LineTwoMetadata");
                OnPropertyChanged("AlbumArtForGroupingDialog");
                OnPropertyChanged("PlayIconKey");
                OnPropertyChanged("PlayIconKeyForCurrent");
                OnPropertyChanged("IsPlayPauseEnabled");
                OnPropertyChanged("NextPlayState");
                OnPropertyChanged("NextPlayStateKey");
                OnPropertyChanged("RoomNamePart1");
                OnPropertyChanged("RoomNamePart2");
                OnPropertyChanged("UnadornedRoomName");

                // Raised last, after all property notices, so RealZoneGroupChanged handlers see a
                // fully switched proxy.
                OnRealZoneGroupChanged();
            }
        }

        /// <summary>
        /// Handler for the real group's property changed
        /// </summary>
        /// <param name="sender">Where the event came from</param>
        /// <param name="e">Event info</param>
        private void realZoneGroupViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forwards the real group's change notices under the same names, so bindings on the
            // proxy update without knowing which group sits behind it.
            OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Update the proxy - always throws
        /// </summary>
        /// <param name="model">new model - not used</param>
        public override void Update(Welratra.SCLib.Interop.SCIZoneGroup model)
        {
            // A proxy holds no model of its own; retargeting is done only by setting
            // RealZoneGroupViewModel.
            throw new ViewModelStateException("Cannot update a zone group proxy.");
        }

        /// <summary>
        /// Invalidate the proxy - always throws
        /// </summary>
        public override void Invalidate()
        {
            throw new ViewModelStateException("Cannot invalidate a zone group proxy.");
        }

        /// <summary>
        /// Changing the real ZoneGroupViewModel
        /// </summary>
        /// <param name="oldZoneGroupViewModel">The old real zone group view model</param>
        protected abstract void RealZoneGroupViewModelChanging(ZoneGroupViewModel oldZoneGroupViewModel);

        /// <summary>
        /// Changed the real ZoneGroupViewModel
        /// </summary>
        /// <param name="newZoneGroupViewModel">The new real zone group view model</param>
        protected abstract void RealZoneGroupViewModelChanged(ZoneGroupViewModel newZoneGroupViewModel);

        /// <summary>
        /// A special provision that allows derived proxy types to use their own maintenance of the is model
        /// value, while still exposing the IsModelValid = true implicit assignment.
        /// </summary>
        protected virtual bool UseOwnIsModelValid
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the underlying model is valid (false if no model, else defers)
        /// </summary>
        public override bool IsModelValid
        {
            get
            {
                // When a derived proxy opts in, validity is the base class's stored flag and the
                // real group is ignored.
                if (this.UseOwnIsModelValid)
                {
                    return base.IsModelValid;
                }
                else
                {
                    // With no real group the proxy always reports invalid.
                    if (this.RealZoneGroupViewModel == null)
                    {
                        return false;
                    }
                    else
                    {
                        return this.RealZoneGroupViewModel.IsModelValid;
                    }
                }
            }

            protected set
            {
                // Writes are only allowed in own-flag mode; otherwise validity belongs to the real
                // group and a write throws.
                if (this.UseOwnIsModelValid)
                {
                    base.IsModelValid = value;
                }
                else
                {
                    throw new ViewModelStateException("Cannot set the real IsModelValid through the zone group proxy.");
                }
            }
        }

        /// <summary>
        /// Gets the household
        /// </summary>
        public override Welratra.SCLib.Interop.SCIHousehold Household
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.Household;
                }
            }
        }

        /// <summary>
        /// Gets the current zone group
        /// </summary>
        public override Welratra.SCLib.Interop.SCIZoneGroup ZoneGroup
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.ZoneGroup;
                }
            }
        }

        /// <summary>
        /// Gets the now playing event sink
        /// </summary>
        public override NowPlayingEventSink NowPlayingEventSink
        {
            get 
            {
                // Falls back to the last non-null sink seen, so listeners keep a sink when the
                // group is cleared or the new group has none yet.
                NowPlayingEventSink nowPlayingEventSink = null;
                if (this.RealZoneGroupViewModel != null)
                {
                    nowPlayingEventSink = this.RealZoneGroupViewModel.NowPlayingEventSink;
                }

                // A null from the real group never clears the cache; once set, this property never
                // returns null again.
                if (nowPlayingEventSink != null)
                {
                    this.cachedNowPlayingEventSink = nowPlayingEventSink;
                }
                
                return this.cachedNowPlayingEventSink;
            }
        }

        /// <summary>
        /// Gets the volume
        /// </summary>
        public override VolumeViewModel Volume
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.Volume;
                }
            }
        }

        /// <summary>
        /// Gets the Id
        /// </summary>
        public override string Id
        {
            get
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.Id;
                }
            }

            protected set
            {
                throw new ViewModelStateException("Cannot set the real Id through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets whether or not the zone group is compatible
        /// </summary>
        public override bool IsCompatible
        {
            get
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return false;
                }
                else
                {
                    return this.RealZoneGroupViewModel.IsCompatible;
                }
            }

            protected set
            {
                throw new ViewModelStateException("Cannot set the real IsCompatible through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets whether to show the compatibility indicator
        /// </summary>
        public override bool IsCompatibleVisible
        {
            get
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return false;
                }
                else
                {
                    return this.RealZoneGroupViewModel.IsCompatibleVisible;
                }
            }

            protected set
            {
                throw new ViewModelStateException("Cannot set the real IsCompatibleVisible through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets whether or not the zone group  contains a unbonded sub
        /// </summary>
        public override bool IsUnbondedSUB
        {
            get
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return false;
                }
                else
                {
                    return this.RealZoneGroupViewModel.IsUnbondedSUB;
                }
            }

            protected set
            {
                throw new ViewModelStateException("Cannot set the real IsUnbondedSUB through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets a value indicating whether to play TV Audio or a generic message is playing
        /// </summary>
        public override bool IsPlayingTVAudio
        {
            get
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return false;
                }
                else
                {
                    return this.RealZoneGroupViewModel.IsPlayingTVAudio;
                }
            }

            protected set
            {
                throw new ViewModelStateException("Cannot set the real IsPlayingTVAudio through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets a value indicating whether the zone players are unused
        /// Are unbonded SUB's, and don't have a TVAudio or message playing
        /// We don't include these in Browse
        /// </summary>
        public override bool IsUnused
        {
            get
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return false;
                }
                else
                {
                    return this.RealZoneGroupViewModel.IsUnused;
                }
            }

            protected set
            {
                throw new ViewModelStateException("Cannot set the real IsUnused through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets the model name
        /// </summary>
        public override string ModelName
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return string.Empty;
                }
                else
                {
                    return this.RealZoneGroupViewModel.ModelName;
                }
            }

            protected set
            {
                throw new ViewModelStateException("Cannot set the real ModelName through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets the zone player
        /// </summary>
        public override ObservableCollectionWithIsValid<ZonePlayerViewModel> ZonePlayerViewModels
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.ZonePlayerViewModels;
                }
            }
        }

        /// <summary>
        /// Gets the zone players visible when collapsed
        /// </summary>
        public override ObservableCollectionWithIsValid<ZonePlayerViewModel> CollapsedZonePlayerViewModels
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.CollapsedZonePlayerViewModels;
                }
            }
        }

        /// <summary>
        /// Gets the zone player view models which are visible.
        /// </summary>
        public override ObservableCollectionWithIsValid<ZonePlayerViewModel> VisibleZonePlayerViewModels
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.VisibleZonePlayerViewModels;
                }
            }
        }

        /// <summary>
        /// Gets the number of additional zone players
        /// </summary>
        public override int MoreZonePlayers
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return 0;
                }
                else
                {
                    return this.RealZoneGroupViewModel.MoreZonePlayers;
                }
            }

            protected set
            {
                throw new ViewModelStateException("Cannot set the real MoreZonePlayers through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets a value indicating whether it's expandable
        /// </summary>
        public override bool IsExpandable
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return false;
                }
                else
                {
                    return this.RealZoneGroupViewModel.IsExpandable;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether it's expanded
        /// </summary>
        public override bool IsExpanded
        {
            get
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return false;
                }
                else
                {
                    return this.RealZoneGroupViewModel.IsExpanded;
                }
            }

            set
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    // Unlike the quiet setters below, expanding with no real group throws, so
                    // callers must check for a group first.
                    throw new ViewModelStateException("Zone group proxy has no real zone group.");
                }
                else
                {
                    this.RealZoneGroupViewModel.IsExpanded = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether it's the current zone group
        /// </summary>
        public override bool IsCurrentZoneGroup
        {
            get
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return false;
                }
                else
                {
                    return this.RealZoneGroupViewModel.IsCurrentZoneGroup;
                }
            }

            set
            {
                // With no real group the value is dropped silently, and the getter then reports
                // false.
                if (this.RealZoneGroupViewModel != null)
                {
                    this.RealZoneGroupViewModel.IsCurrentZoneGroup = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the zone group has no music.
        /// </summary>
        public override bool IsNoMusic
        {
            get
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return false;
                }
                else
                {
                    return this.RealZoneGroupViewModel.IsNoMusic;
                }
            }

            set
            {
                throw new ViewModelStateException("Cannot set the real IsNoMusic through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets one line metadata - NowPlaying transport metadata normally
        /// </summary>
        public override string OneLineMetadata
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.OneLineMetadata;
                }
            }

            protected set
            {
                throw new ViewModelStateException("Cannot set the real OneLineMetadata through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets line one metadata - NowPlaying Transport artist.
        /// </summary>
        public override string LineOneMetadata
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.LineOneMetadata;
                }
            }

            protected set
            {
                throw new ViewModelStateException("Cannot set the real LineOneMetadata through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets line two metadata - NowPlaying Transport album/station - StatusLine when facing Error state
        /// </summary>
        public override string LineTwoMetadata
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.LineTwoMetadata;
                }
            }

            protected set
            {
                throw new ViewModelStateException("Cannot set the real LineTwoMetadata through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets or sets the resource finder for the grouping dialog
        /// </summary>
        public override FrameworkElement ResourceFinderForGroupingDialog
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.ResourceFinderForGroupingDialog;
                }
            }

            set
            {
                // With no real group the value is dropped and not kept for a later group.
                if (this.RealZoneGroupViewModel != null)
                {
                    this.RealZoneGroupViewModel.ResourceFinderForGroupingDialog = value;
                }
            }
        }

        /// <summary>
        /// Gets the album art item used when dragging groups in the grouping dialog
        /// </summary>
        public override AlbumArtItem AlbumArtForGroupingDialog
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.AlbumArtForGroupingDialog;
                }
            }

            protected set
            {
                throw new ViewModelStateException("Cannot set the real AlbumArtForGroupingDialog through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets the PlayIconKey
        /// </summary>
        public override string PlayIconKey
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.PlayIconKey;
                }
            }

            protected set
            {
                throw new ViewModelStateException("Cannot set the real PlayIconKey through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets a value indicating whether playing is enabled
        /// </summary>
        public override bool IsPlayPauseEnabled
        {
            get
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return false;
                }
                else
                {
                    return this.RealZoneGroupViewModel.IsPlayPauseEnabled;
                }
            }

            protected set
            {
                throw new ViewModelStateException("Cannot set the real IsPlayPauseEnabled through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets or sets the next NextPlayState
        /// </summary>
        public override NextPlayState NextPlayState
        {
            get
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    // With no group the default is Play, the state offered when nothing is
                    // playing.
                    return NextPlayState.Play;
                }
                else
                {
                    return this.RealZoneGroupViewModel.NextPlayState;
                }
            }

            set
            {
                throw new ViewModelStateException("Cannot set the real NextPlayState through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets NextPlayStateKey
        /// </summary>
        public override string NextPlayStateKey
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.NextPlayStateKey;
                }
            }
        }

        /// <summary>
        /// Update the room name.
        /// </summary>
        public override void UpdateRoomName()
        {
            if (this.RealZoneGroupViewModel != null)
            {
                this.RealZoneGroupViewModel.UpdateRoomName();
            }
        }

        /// <summary>
        /// Gets or sets roomNamePart1.
        /// </summary>
        public override string RoomNamePart1
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.RoomNamePart1;
                }
            }

            set
            {
                throw new ViewModelStateException("Cannot set the real RoomNamePart1 through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets or sets roomNamePart2.
        /// </summary>
        public override string RoomNamePart2
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.RoomNamePart2;
                }
            }

            set
            {
                throw new ViewModelStateException("Cannot set the real RoomNamePart2 through the zone group proxy.");
            }
        }

        /// <summary>
        /// Gets or sets the unadorned room name
        /// </summary>
        public override string UnadornedRoomName
        {
            get 
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    return null;
                }
                else
                {
                    return this.RealZoneGroupViewModel.UnadornedRoomName;
                }
            }

            set
            {
                throw new ViewModelStateException("Cannot set the real UnadornedRoomName through the zone group proxy.");
            }
        }

        /// <summary>
        /// Returns whether TogglePlay can currently be executed.
        /// </summary>
        /// <returns>True if TogglePlay can execute.</returns>
        public override bool TogglePlayCanExecute()
        {
            // No real group means the command is disabled, so the UI should not reach
            // TogglePlayExecuted in that state.
            if (this.RealZoneGroupViewModel == null)
            {
                return false;
            }
            return this.RealZoneGroupViewModel.TogglePlayCanExecute();
        }

        /// <summary>
        /// Toggles play / pause for this zone group.
        /// </summary>
        public override void TogglePlayExecuted()
        {
            if (this.RealZoneGroupViewModel == null)
            {
                // Throws rather than ignoring the call, since a toggle with no group to act on
                // means the can-execute check was skipped.
                throw new ViewModelStateException("Zone group proxy has no real zone group.");
            }
            else
            {
                this.RealZoneGroupViewModel.TogglePlayExecuted();
            }
        }

        /// <summary>
        /// Called when a transport change has completed, either successfully or in error.
        /// </summary>
        /// <param name="endState">The manner of completion (cancel, ok, or error).</param>
        /// <param name="serialNumber">The serial number of the operation.</param>
        /// <param name="sclibResult">The secondary result value (supplied only if error).</param>
        public override void transportOperationEnded(OperationEndState endState, uint serialNumber, ushort sclibResult)
        {
           // A transport result that arrives after the group was cleared is dropped; it is never
           // handed to a group set later.
           if (this.RealZoneGroupViewModel != null)
           {
               this.RealZoneGroupViewModel.transportOperationEnded(endState, serialNumber, sclibResult);
           }
        }
    }
}
