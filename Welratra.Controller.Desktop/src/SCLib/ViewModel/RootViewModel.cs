/*
 * Root of the view model tree. It holds the library and action factory and lazily creates the
 * household, debug, action, busy and artwork children. Children created before Library or
 * ActionFactory is set are invalidated and refreshed when those properties change, while children
 * created later read the current value on first access. HouseholdStateViewModel is the exception:
 * it is built and registered with Listener.Singleton in the constructor.
 */
using System;
using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.Actions;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class RootViewModel
    {
        private SCILibrary library;
        private ActionFactory actionFactory;
        private HouseholdViewModel household = null;
        private HouseholdStateViewModel householdState = null;
        private DebugViewModel debug = null;
        private ActionViewModel action = null;
        private BusyViewModel busy = null;
        private ArtworkFinder artworkFinder = null;

        private void ContractInvariants()
        {
            System.Diagnostics.Contracts.Contract.Invariant(Welratra.Controller.Contracts.ContractState.CodeContractingIsEnabled);
        }

        public RootViewModel()
        {
            // There can only be one HouseholdStateViewModel because it is connected to Listener, 
            // whose startup process has the dependency of reading the global solution file.  
            // Other view models can be created and updated without reading the solution.
            householdState = new HouseholdStateViewModel();
            Listener.Singleton.RegisterUser(householdState);
        }
        
        public SCILibrary Library 
        {
            get { return library; }
            // First invalidates every child that exists, with the household saving its current
            // zone group before that. Then, only for a non-null library, each existing child is
            // updated from it; a null library leaves them invalidated. ArtworkFinder is not part
            // of this refresh.
            set {
                if (household != null)
                {
                    household.SaveCurrentZoneGroup();
                    household.Invalidate();
                }
                if (debug != null)
                {
                    debug.Invalidate();
                }
                if (busy != null)
                {
                    busy.Invalidate();
                }

                library = value;
                if (library != null)
                {
                    if (household != null)
                    {
                        household.Update(library.getHousehold());
                    }
                    if (debug != null)
                    {
                        debug.Update(library.QueryInterface<SCIDebug>());
                    }
                    if (busy != null)
                    {
                        busy.Update(library.QueryInterface<SCISystem>());
                    }
                }
            }
        }

        public ActionFactory ActionFactory 
        {
            get { return actionFactory; }
            // Same pattern for the action child: invalidate, store, then update only when both the
            // factory and the child exist.
            set 
            {
                if (action != null)
                {
                    action.Invalidate();
                }
                actionFactory = value;
                if ((actionFactory != null) && (action != null))
                {
                    action.Update(actionFactory);
                }
            } 
        }

        public HouseholdViewModel Household
        {
            get {
                // Created once; if Library is still null, the household stays empty until the
                // Library setter updates it.
                if (household == null)
                {
                    household = new HouseholdViewModel();
                    if (Library != null)
                    {
                        household.Update(Library.getHousehold());
                    }
                }
                return household;
            }
        }
        public HouseholdStateViewModel HouseholdState 
        {
            get { return householdState; }
        }
        public DebugViewModel Debug
        {
            get {
                if (debug == null)
                {
                    debug = new DebugViewModel();
                    if (Library != null)
                    {
                        debug.Update(Library.QueryInterface<SCIDebug>());
                    }
                }
                return debug;
            }
        }
        public ActionViewModel Action
        {
            get {
                if (action == null)
                {
                    // Unlike the other children, Update runs even when ActionFactory is still
                    // null.
                    action = new ActionViewModel();
                    action.Update(ActionFactory);
                }
                return action;
            }
        }
        public BusyViewModel Busy 
        {
            get {
                if (busy == null)
                {
                    busy = new BusyViewModel();
                    if (Library != null)
                    {
                        busy.Update(Library.QueryInterface<SCISystem>());
                    }
                }
                return busy;
            }
        }

        public ArtworkFinder ArtworkFinder
        {
            get
            {
                // Built on the first access after Library is set and then kept, even if Library is
                // later replaced; before that the property returns null. A null SCISystem query
                // result throws InvalidOperationException.
                if (artworkFinder == null && Library != null)
                {
                    var system = Library.QueryInterface<SCISystem>();
                    if (system == null)
                    {
                        throw new System.InvalidOperationException("SCISystem object could not be created.");
                    }
                    artworkFinder = new ArtworkFinder(system);
                }
                return artworkFinder;
            }
        }
        
        /// <summary>
        /// The household gets the state only if it has already been created. householdState exists
        /// from the constructor, so it always receives it.
        /// </summary>
        public void UpdateHouseholdState(HouseholdState state)
        {
            if (household != null)
            {
                household.Update(state);
            }
            householdState.State = state;
        }
    }
}
