/*
 * Stands in for a zone group view model that can be swapped at run time: the overridden members
 * read from the instance held in RealZoneGroupViewModel and, while none is held, return fixed
 * defaults such as false, null, an empty string, zero or Play. Assigning that property detaches
 * from the old instance, calls the subclass's Changing and Changed hooks around the swap,
 * subscribes to the new instance, announces the forwarded property names so bindings re-read them,
 * and finally raises RealZoneGroupChanged. Between swaps, property changes raised by the held
 * instance are re-raised from the proxy under the same name. Update, Invalidate and most setters
 * throw ViewModelStateException; only a few writes pass through to the held instance.
 */
using System;
using System.ComponentModel;
using Welratra.Controller.Desktop.Utilities;
using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;
using System.Windows;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// Subclasses must implement the two hooks that are called around each swap of the held
    /// instance; everything else forwards to that instance.
    /// </summary>
    public abstract class ZoneGroupViewModelAbstractProxy : ZoneGroupViewModel
    {
        /// <summary>
        /// Target of all reads and of the few forwarded writes; it is null until assigned, and
        /// while it is null the proxy reports defaults.
        /// </summary>
        private ZoneGroupViewModel realZoneGroupViewModel;
        /// <summary>
        /// Last non-null sink seen from the held instance; only another non-null sink overwrites
        /// it, so it survives the held instance being cleared or swapped.
        /// </summary>
        private NowPlayingEventSink cachedNowPlayingEventSink;

        #region Constructors

        /// <summary>
        /// The base receives null; the proxy's data comes only from the instance later assigned to
        /// RealZoneGroupViewModel.
        /// </summary>
        protected ZoneGroupViewModelAbstractProxy() 
            : base(null)
        {
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Raised at the end of every assignment to RealZoneGroupViewModel, after all of its change
        /// notifications have been sent, so listeners already see the new instance's values.
        /// </summary>
        public event EventHandler RealZoneGroupChanged;
        private void OnRealZoneGroupChanged()
        {
            if (RealZoneGroupChanged != null)
            {
                RealZoneGroupChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Public Properties

        public ZoneGroupViewModel RealZoneGroupViewModel
        {
            get { return this.realZoneGroupViewModel; }
            // There is no equality check, so assigning the same instance again still unsubscribes
            // and resubscribes, runs both hooks and raises every notification below.
            set
            {
                // Detach from the old instance first, so that changes it raises during or after
                // the swap are no longer forwarded through the proxy.
                if (realZoneGroupViewModel != null)
                {
                    realZoneGroupViewModel.PropertyChanged -= realZoneGroupViewModel_PropertyChanged;
                }
                // The field still holds the old instance during this hook and holds the new one
                // during the next, so subclasses can act on both states; both hooks run before any
                // notification is sent.
                RealZoneGroupViewModelChanging(realZoneGroupViewModel);
                realZoneGroupViewModel = value;
                RealZoneGroupViewModelChanged(realZoneGroupViewModel);
                // Subscribing after the Changed hook means no change raised by the new instance is
                // forwarded before that hook has run.
                if (realZoneGroupViewModel != null)
                {
                    realZoneGroupViewModel.PropertyChanged += realZoneGroupViewModel_PropertyChanged;
                }

                // Each forwarded property may differ on the new instance, so each name is
                // announced for bindings to re-read; a forwarded property whose name is not in
                // this list gets no notification on a swap.
                OnPropertyChanged("RealZoneGroupViewModel");
                OnPropertyChanged("IsModelValid");
                OnPropertyChanged("NowPlayingEventSink");
                OnPropertyChanged("Volume");
                OnPropertyChanged("Id");
                OnPropertyChanged("IsCompatible");
                OnPropertyChanged("IsCompatibleVisible");
                OnPropertyChanged("IsUnbondedSUB");
                OnPropertyChanged("IsPlayingTVAudio");
                OnPropertyChanged("IsUnused");
                OnPropertyChanged("IsUnregistered");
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
                OnRealZoneGroupChanged();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Re-raises each change from the held instance under the same property name with the proxy
        /// as sender, so bindings to the proxy follow the held instance between swaps.
        /// </summary>
        private void realZoneGroupViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        #endregion

        #region Protected Abstract Methods

        /// <summary>
        /// Receives the outgoing instance, possibly null, after it has been unsubscribed and before
        /// the field changes.
        /// </summary>
        protected abstract void RealZoneGroupViewModelChanging(ZoneGroupViewModel oldZoneGroupViewModel);
        /// <summary>
        /// Receives the incoming instance, possibly null, right after the field is set and before
        /// it is subscribed or any notification is raised.
        /// </summary>
        protected abstract void RealZoneGroupViewModelChanged(ZoneGroupViewModel newZoneGroupViewModel);
        
        #endregion

        #region ZoneGroupViewModel Overrides

        /// <summary>
        /// The proxy has no model of its own; its data changes only when RealZoneGroupViewModel is
        /// assigned, so updating it directly always throws.
        /// </summary>
        public override void Update(SCIZoneGroup model)
        {
            throw new ViewModelStateException("Cannot update a zone group proxy.");
        }

        /// <summary>
        /// Validity follows the held instance in the same way, so invalidating the proxy directly
        /// always throws.
        /// </summary>
        public override void Invalidate()
        {
            throw new ViewModelStateException("Cannot invalidate a zone group proxy.");
        }

        /// <summary>
        /// False by default, so IsModelValid mirrors the held instance; a subclass that returns
        /// true makes IsModelValid read and write the base class's own value instead.
        /// </summary>
        protected virtual bool UseOwnIsModelValid
        {
            get { return false; }
        }

        public override bool IsModelValid
        {
            get
            {
                if (UseOwnIsModelValid)
                {
                    return base.IsModelValid;
                }
                return (RealZoneGroupViewModel == null) ? false : RealZoneGroupViewModel.IsModelValid;
            }
            // Writes are accepted only when UseOwnIsModelValid is true; otherwise the value
            // belongs to the held instance and the write throws.
            protected set
            {
                if (UseOwnIsModelValid)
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
        /// Read-only pass-throughs such as this one and ZoneGroup are not among the names announced
        /// when the held instance changes.
        /// </summary>
        public override SCIHousehold Household
        {
            get
            {
                return (RealZoneGroupViewModel == null) ? null : RealZoneGroupViewModel.Household;
            }
        }

        public override SCIZoneGroup ZoneGroup
        {
            get
            {
                return (RealZoneGroupViewModel == null) ? null : RealZoneGroupViewModel.ZoneGroup;
            }
        }

        public override NowPlayingEventSink NowPlayingEventSink
        {
            get
            {
                // Unlike the other getters, this falls back to the cached sink when the held
                // instance is null or reports none. Example: instance A yields sink S and the
                // proxy is then switched to null; the getter still returns S, and keeps doing so
                // until some instance yields a different non-null sink.
                NowPlayingEventSink nowPlayingEventSink = null;
                if (RealZoneGroupViewModel != null)
                {
                    nowPlayingEventSink = RealZoneGroupViewModel.NowPlayingEventSink;
                }
                if (nowPlayingEventSink != null)
                {
                    cachedNowPlayingEventSink = nowPlayingEventSink;
                }
                return this.cachedNowPlayingEventSink;
            }
        }

        public override VolumeViewModel Volume
        {
            get
            {
                return (RealZoneGroupViewModel == null) ? null : RealZoneGroupViewModel.Volume;
            }
        }

        /// <summary>
        /// Like the other mirrored values below, the getter falls back to a default while no
        /// instance is held, and the protected setter always throws because the value belongs to
        /// the held instance.
        /// </summary>
        public override string Id
        {
            get 
            {
                return ((RealZoneGroupViewModel == null) ? null : RealZoneGroupViewModel.Id);
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real Id through the zone group proxy.");
            }
        }

        public override bool IsCompatible
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? false : this.RealZoneGroupViewModel.IsCompatible;
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real IsCompatible through the zone group proxy.");
            }
        }

        public override bool IsCompatibleVisible
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? false : this.RealZoneGroupViewModel.IsCompatibleVisible;
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real IsCompatibleVisible through the zone group proxy.");
            }
        }

        public override bool IsUnbondedSUB
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? false : this.RealZoneGroupViewModel.IsUnbondedSUB;
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real IsUnbondedSUB through the zone group proxy.");
            }
        }

        public override bool IsPlayingTVAudio
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? false : this.RealZoneGroupViewModel.IsPlayingTVAudio;
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real IsPlayingTVAudio through the zone group proxy.");
            }
        }

        public override bool IsUnused
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? false : this.RealZoneGroupViewModel.IsUnused;
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real IsUnused through the zone group proxy.");
            }
        }

        public override bool IsUnregistered
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? false : this.RealZoneGroupViewModel.IsUnregistered;
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real IsUnregistered through the zone group proxy.");
            }
        }

        public override string ModelName
        {
            get
            {
                // Falls back to string.Empty rather than null, unlike the other string properties
                // of the proxy.
                return ((RealZoneGroupViewModel == null) ? string.Empty : RealZoneGroupViewModel.ModelName);
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real ModelName through the zone group proxy.");
            }
        }

        public override ObservableCollectionWithIsValid<ZonePlayerViewModel> ZonePlayerViewModels
        {
            get
            {
                // Whatever collection the held instance returns is passed through unchanged, so
                // consumers must re-read it after a swap; the RealZoneGroupViewModel setter
                // announces all three collection names for that.
                return (this.RealZoneGroupViewModel == null) ? null : this.RealZoneGroupViewModel.ZonePlayerViewModels;
            }

        }

        public override ObservableCollectionWithIsValid<ZonePlayerViewModel> CollapsedZonePlayerViewModels
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? null : this.RealZoneGroupViewModel.CollapsedZonePlayerViewModels;
            }
        }

        public override ObservableCollectionWithIsValid<ZonePlayerViewModel> VisibleZonePlayerViewModels
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? null : this.RealZoneGroupViewModel.VisibleZonePlayerViewModels;
            }
        }



        public override int MoreZonePlayers
        {
            get
            {
                // Reports zero while no instance is held.
                return (this.RealZoneGroupViewModel == null) ? 0 : this.RealZoneGroupViewModel.MoreZonePlayers;
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real MoreZonePlayers through the zone group proxy.");
            }
        }

        public override bool IsExpandable
        {
            get
            {
                return ((this.RealZoneGroupViewModel == null) ? false : this.RealZoneGroupViewModel.IsExpandable);
            }
        }

        public override bool IsExpanded
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? false : this.RealZoneGroupViewModel.IsExpanded;
            }
            // Unlike IsCurrentZoneGroup, writing this while no instance is held throws instead of
            // being ignored.
            set
            {
                if (this.RealZoneGroupViewModel == null)
                {
                    throw new ViewModelStateException("Zone group proxy has no real zone group.");
                }
                this.RealZoneGroupViewModel.IsExpanded = value;
            }
        }

        public override bool IsCurrentZoneGroup
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? false : this.RealZoneGroupViewModel.IsCurrentZoneGroup;
            }
            // A write while no instance is held is dropped without error, and the value is not
            // kept for a later instance.
            set
            {
                if (this.RealZoneGroupViewModel != null)
                {
                    this.RealZoneGroupViewModel.IsCurrentZoneGroup = value;
                }
            }
        }

        public override bool IsNoMusic
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? false : this.RealZoneGroupViewModel.IsNoMusic;
            }
            // This setter is public, yet it throws ViewModelStateException whether or not an
            // instance is held.
            set
            {
                throw new ViewModelStateException("Cannot set the real IsNoMusic through the zone group proxy.");
            }
        }

        public override string OneLineMetadata
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? null : this.RealZoneGroupViewModel.OneLineMetadata;
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real OneLineMetadata through the zone group proxy.");
            }
        }

        public override string LineOneMetadata
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? null : this.RealZoneGroupViewModel.LineOneMetadata;
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real LineOneMetadata through the zone group proxy.");
            }
        }

        public override string LineTwoMetadata
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? null : this.RealZoneGroupViewModel.LineTwoMetadata;
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real LineTwoMetadata through the zone group proxy.");
            }
        }

        public override FrameworkElement ResourceFinderForGroupingDialog
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? null : this.RealZoneGroupViewModel.ResourceFinderForGroupingDialog;
            }
            // Writes go to the held instance or are dropped when none is held; this name is not
            // announced when the held instance is swapped.
            set
            {
                if (this.RealZoneGroupViewModel != null)
                {
                    this.RealZoneGroupViewModel.ResourceFinderForGroupingDialog = value;
                }
            }
        }

        public override AlbumArtItem AlbumArtForGroupingDialog
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? null : this.RealZoneGroupViewModel.AlbumArtForGroupingDialog;
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real AlbumArtForGroupingDialog through the zone group proxy.");
            }
        }

        public override string PlayIconKey
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? null : this.RealZoneGroupViewModel.PlayIconKey;
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real PlayIconKey through the zone group proxy.");
            }
        }

        public override bool IsPlayPauseEnabled
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? false : this.RealZoneGroupViewModel.IsPlayPauseEnabled;
            }
            protected set
            {
                throw new ViewModelStateException("Cannot set the real IsPlayPauseEnabled through the zone group proxy.");
            }
        }

        public override SCLib.ViewModel.NextPlayState NextPlayState
        {
            get
            {
                // Reports Play as the next action while no instance is held.
                return (this.RealZoneGroupViewModel == null) ? Desktop.SCLib.ViewModel.NextPlayState.Play : this.RealZoneGroupViewModel.NextPlayState;
            }
            set
            {
                throw new ViewModelStateException("Cannot set the real NextPlayState through the zone group proxy.");
            }
        }

        public override string NextPlayStateKey
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? null : this.RealZoneGroupViewModel.NextPlayStateKey;
            }
        }

        /// <summary>
        /// Forwarded only when an instance is held; otherwise nothing happens.
        /// </summary>
        public override void UpdateRoomName()
        {
            if (this.RealZoneGroupViewModel != null)
            {
                this.RealZoneGroupViewModel.UpdateRoomName();
            }
        }

        public override string RoomNamePart1
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? null : this.RealZoneGroupViewModel.RoomNamePart1;
            }
            set
            {
                throw new ViewModelStateException("Cannot set the real RoomNamePart1 through the zone group proxy.");
            }
        }

        public override string RoomNamePart2
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? null : this.RealZoneGroupViewModel.RoomNamePart2;
            }
            set
            {
                throw new ViewModelStateException("Cannot set the real RoomNamePart2 through the zone group proxy.");
            }
        }

        public override string UnadornedRoomName
        {
            get
            {
                return (this.RealZoneGroupViewModel == null) ? null : this.RealZoneGroupViewModel.UnadornedRoomName;
            }
            set
            {
                throw new ViewModelStateException("Cannot set the real UnadornedRoomName through the zone group proxy.");
            }
        }

        public override bool TogglePlayCanExecute()
        {
            // Returning false while no instance is held keeps any command bound to this disabled,
            // so TogglePlayExecuted, which throws in that state, is not reached through that
            // command.
            if (this.RealZoneGroupViewModel == null)
            {
                return false;
            }
            return RealZoneGroupViewModel.TogglePlayCanExecute();
        }

        public override void TogglePlayExecuted()
        {
            if (this.RealZoneGroupViewModel == null)
            {
                throw new ViewModelStateException("Zone group proxy has no real zone group.");
            }
            RealZoneGroupViewModel.TogglePlayExecuted();
        }

        /// <summary>
        /// Transport completions that arrive while no instance is held are dropped, not kept for
        /// the next instance.
        /// </summary>
        public override void transportOperationEnded(OperationEndState endState, uint serialNumber, ushort sclibResult)
        {
            if (this.RealZoneGroupViewModel != null)
            {
                RealZoneGroupViewModel.transportOperationEnded(endState, serialNumber, sclibResult);
            }
        }

        #endregion
    }
}
