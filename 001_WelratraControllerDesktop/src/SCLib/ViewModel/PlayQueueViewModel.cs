namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// Play queue of the household's current zone group. Like the other current-group proxies it
    /// reads everything from the group the household points it at.
    /// </summary>
    public class PlayQueueViewModel : ZoneGroupViewModelAbstractProxy
    {
        protected override void RealZoneGroupViewModelChanging(ZoneGroupViewModel oldZoneGroupViewModel)
        {
        }

        protected override void RealZoneGroupViewModelChanged(ZoneGroupViewModel newZoneGroupViewModel)
        {
        }
    }
}
