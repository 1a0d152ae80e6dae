namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// Transport of the household's current zone group. Like the other current-group proxies it
    /// reads everything from the group the household points it at.
    /// </summary>
    public class TransportViewModel : ZoneGroupViewModelAbstractProxy
    {
        protected override void RealZoneGroupViewModelChanging(ZoneGroupViewModel oldZoneGroupViewModel)
        {
        }

        protected override void RealZoneGroupViewModelChanged(ZoneGroupViewModel newZoneGroupViewModel)
        {
        }

        /// <summary>
        /// Detaches the proxy from its group. The household builds a new proxy on its next read.
        /// </summary>
        public override void Invalidate()
        {
            RealZoneGroupViewModel = null;
        }

        /// <summary>
        /// Called when the library's current time changes; what depends on it is announced here.
        /// </summary>
        public void NotifyCurrentTimeChanged()
        {
        }
    }
}
