namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using Welratra.Controller.Desktop.Browse;
    using Welratra.SCLib.Interop;

    /// <summary>
    /// Searches the household's music. Its results are shown through the shared browse view model:
    /// the term filters the level browsed to. In Live mode each change of the text searches; in
    /// Normal mode Search does.
    /// </summary>
    public class SearchViewModel : AbstractViewModel<SCIHousehold>
    {
        private string searchText;

        public BrowseViewModel BrowseVM { get; set; }

        public SCIHousehold Household { get; private set; }

        public SearchMode Mode { get; set; }

        public string SearchText
        {
            get { return searchText; }
            set
            {
                if (searchText != value)
                {
                    searchText = value;
                    OnPropertyChanged("SearchText");
                    if (Mode == SearchMode.Live)
                    {
                        Search();
                    }
                }
            }
        }

        public bool Search()
        {
            return IsModelValid && (BrowseVM != null) && BrowseVM.Search(searchText);
        }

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
