using System.ComponentModel;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// The household's connection state for the views. RootViewModel creates the one instance and
    /// registers it with Listener, which hands it every new state.
    /// </summary>
    public class HouseholdStateViewModel : INotifyPropertyChanged, IHouseholdStateUser
    {
        private HouseholdState state = HouseholdState.Unknown;

        public event PropertyChangedEventHandler PropertyChanged;

        public HouseholdState State
        {
            get { return state; }
            set
            {
                if (state != value)
                {
                    state = value;
                    OnPropertyChanged("State");
                }
            }
        }

        HouseholdState IHouseholdStateUser.HouseholdState
        {
            get { return State; }
            set { State = value; }
        }

        /// <summary>
        /// The controller is being reset: the views show Resetting until the program restarts.
        /// </summary>
        public void EnteringReset()
        {
            State = HouseholdState.Resetting;
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
