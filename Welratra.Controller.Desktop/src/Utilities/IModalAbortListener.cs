namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// A modal window that is asked to close when the household state changes.
    /// </summary>
    public interface IModalAbortListener
    {
        /// <summary>
        /// Returns true when the window has nothing left open.
        /// </summary>
        bool CloseIfPossible(SCLib.ViewModel.HouseholdState currentHouseholdState);
    }
}
