/*
 * Holds two flags that say whether the sub and surround buttons are shown on the add-satellite
 * troubleshooting page; both are hidden by default.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.Controller.Desktop.Wizard;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// View model for the troubleshooting page for add satellite manual input
    /// </summary>
    internal class SoundbarAddSatellitePageItem : TwoLineTextAndTitlePageItem
    {
        private bool isSubButtonVisible = false;
        public bool IsSubButtonVisible
        {
            get
            {
                return this.isSubButtonVisible;
            }
            set
            {
                // Unlike most page items here, this setter raises the change notification on every
                // assignment, even when the value is unchanged.
                this.isSubButtonVisible = value;
                OnPropertyChanged("IsSubButtonVisible");
            }
        }

        private bool isSurroundButtonVisible = false;
        public bool IsSurroundButtonVisible
        {
            get
            {
                return this.isSurroundButtonVisible;
            }
            set
            {
                this.isSurroundButtonVisible = value;
                OnPropertyChanged("IsSurroundButtonVisible");
            }
        }
    }
}
