namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using Welratra.SCLib.Interop;

    /// <summary>
    /// Browses the household's music. One instance serves the main browse pane and search; an
    /// alarm-music browser is made for one alarm and starts at that alarm's browse location.
    /// </summary>
    public class BrowseViewModel : AbstractViewModel<SCIHousehold>
    {
        public BrowseViewModel()
        {
        }

        public BrowseViewModel(bool alarmMusic, string rootSCUri)
        {
            this.AlarmMusic = alarmMusic;
            this.RootSCUri = rootSCUri;
        }

        public bool AlarmMusic { get; private set; }

        public string RootSCUri { get; private set; }

        public SCIHousehold Household { get; private set; }

        public override void Update(SCIHousehold model)
        {
            this.Household = model;
            this.IsModelValid = (model != null);
        }

        public override void Invalidate()
        {
            this.IsModelValid = false;
            this.Household = null;
        }
    }
}
