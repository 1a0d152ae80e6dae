/*
 * Holds two visibility flags for the waiting page's sub and surround buttons; each setter stores
 * the value and raises a change under its own name, and nothing in this class reads the flags or
 * calls the wizard.
 */
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
	class SoundbarAddSatelliteWaitingPageItem : TwoLineTextAndTitlePageItem
	{
		private bool isSubButtonVisible;
		private bool isSurroundButtonVisible;
		
		public bool IsSubButtonVisible 
        {
            get
            {
                return isSubButtonVisible;
            }
            set
            {
				isSubButtonVisible = value;
				OnPropertyChanged("IsSubButtonVisible");
            }
        }
		
		public bool IsSurroundButtonVisible 
        {
            get
            {
                return isSurroundButtonVisible;
            }
            set
            {
				isSurroundButtonVisible = value;
				OnPropertyChanged("IsSurroundButtonVisible");
            }
        }
	}
}
