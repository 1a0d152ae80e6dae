/*
 * Holds the application-wide library and action factory and hands out child view models built from
 * them. Household, debug, busy and action view models are created lazily on first access and
 * filled from whatever Library or ActionFactory is current at that moment. Assigning a new Library
 * or ActionFactory invalidates the children that already exist and then updates them from the new
 * value, so both routes end with children reflecting the current objects. The artwork finder is
 * also created lazily, and only once a library exists.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel {
    using Welratra.Controller.Desktop.Actions;
    using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;
    using Welratra.SCLib.Interop;
    using System;

    public class RootViewModel {
        private SCILibrary library;
        private ActionFactory actionFactory;
        private HouseholdViewModel household;
        private HouseholdStateViewModel householdState;
        private DebugViewModel debug;
        private ActionViewModel action;
        private BusyViewModel busy;
        private ArtworkFinder artworkFinder;

        /// <summary>
        /// The household state view model is the only child built eagerly, and it is registered
        /// with the Listener singleton from construction on.
        /// </summary>
        public RootViewModel() {
            this.householdState = new HouseholdStateViewModel();
            Listener.Singleton.RegisterUser(this.householdState);
        }

        public SCILibrary Library {
            get {
                return library;
            }
            set {
                // The current zone group is saved before the household is invalidated, so the
                // choice survives the switch to a new library.
                if (this.household != null) {
                    this.household.SaveCurrentZoneGroup();
                    this.household.Invalidate();
                }

                if (this.debug != null) {
                    this.debug.Invalidate();
                }

                if (this.busy != null) {
                    this.busy.Invalidate();
                }

                // Always force the library to change
                library = value;

                // Children that do not exist yet are skipped here; their getters read the new
                // library when first used.
                if (library != null) {
                    if (this.household != null) {
                        this.household.Update(library.getHousehold());
                    }

                    if (this.debug != null) {
                        this.debug.Update(library.QueryInterface<SCIDebug>());
                    }

                    if (this.busy != null) {
                        this.busy.Update(library.QueryInterface<SCISystem>());
                    }
                }
            }
        }

        public ActionFactory ActionFactory {
            get {
                return actionFactory;
            }
            set {
                if (this.action != null) {
                    this.action.Invalidate();
                }

                actionFactory = value;

                // An existing action view model is invalidated even when the new factory is null,
                // and is then left without an update.
                if (actionFactory != null && this.action != null) {
                    this.action.Update(actionFactory);
                }
            }
        }

        public HouseholdViewModel Household {
            get {
                if (household == null) {
                    household = new HouseholdViewModel();

                    if(this.Library != null) {
                        household.Update(this.Library.getHousehold());
                    }
                }
                return household;
            }
        }

        public HouseholdStateViewModel HouseholdState {
            get {
                return householdState;
            }
        }

        public DebugViewModel Debug {
            get {
                if (debug == null) {
                    debug = new DebugViewModel();

                    if (this.Library != null) {
                        debug.Update(this.Library.QueryInterface<SCIDebug>());
                    }
                }
                return debug;
            }
        }

        public ActionViewModel Action {
            get {
                if (action == null) {
                    action = new ActionViewModel();
                    // Update is called even while ActionFactory is still null.
                    action.Update(ActionFactory);
                }
                return action;
            }
        }

        public BusyViewModel Busy {
            get {
                if (busy == null) {
                    busy = new BusyViewModel();
                    if (this.Library != null) {
                        busy.Update(this.Library.QueryInterface<SCISystem>());
                    }
                }
                return busy;
            }
        }

        public ArtworkFinder ArtworkFinder {
            get {
                // Built at most once; while Library is null it returns null, and it is not rebuilt
                // when Library changes. A library without the system interface makes this getter
                // throw.
                if (this.artworkFinder == null && this.Library != null) {
                    SCISystem system = this.Library.QueryInterface<SCISystem>();
                    if (system == null) {
                        throw new InvalidOperationException("SCISystem object could not be created.");
                    }
                    this.artworkFinder = new ArtworkFinder(system);
                }

                return this.artworkFinder;
            }
        }

        /// <summary>
        /// The household view model only receives the state if it has been created, but
        /// HouseholdState always stores it.
        /// </summary>
        public void UpdateHouseholdState(HouseholdState state) {
            if (household != null) {
                household.Update(state);
            }
            this.householdState.State = state;
        }
    }
}
