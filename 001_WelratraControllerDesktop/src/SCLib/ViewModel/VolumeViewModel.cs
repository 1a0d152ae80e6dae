namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System.Collections.Generic;

    using Welratra.SCLib.Interop;

    /// <summary>
    /// Volume of one zone group and of the zone players registered with it.
    /// </summary>
    public class VolumeViewModel : AbstractViewModel<SCIGroupVolume>
    {
        private readonly List<ZonePlayerViewModel> zonePlayers = new List<ZonePlayerViewModel>();

        public VolumeViewModel(SCIHousehold household)
        {
            this.Household = household;
        }

        /// <summary>
        /// The household whose devices the group's volumes belong to.
        /// </summary>
        public SCIHousehold Household { get; private set; }

        public SCIGroupVolume GroupVolume { get; private set; }

        public override void Update(SCIGroupVolume model)
        {
            this.GroupVolume = model;
            this.IsModelValid = (model != null);
        }

        public override void Invalidate()
        {
            this.IsModelValid = false;
            this.GroupVolume = null;
            this.zonePlayers.Clear();
        }

        /// <summary>
        /// The group's zone players, in the order they were registered.
        /// </summary>
        public IList<ZonePlayerViewModel> ZonePlayers
        {
            get { return this.zonePlayers; }
        }

        public void RegisterRealZonePlayer(ZonePlayerViewModel zonePlayer)
        {
            if (zonePlayer != null && !this.zonePlayers.Contains(zonePlayer))
            {
                this.zonePlayers.Add(zonePlayer);
            }
        }
    }
}
