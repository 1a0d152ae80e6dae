namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using Welratra.SCLib.Interop;

    /// <summary>
    /// Searches the household's music. Its results are shown through the shared browse view model.
    /// </summary>
    public class SearchViewModel : AbstractViewModel<SCIHousehold>
    {
        public BrowseViewModel BrowseVM { get; set; }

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
