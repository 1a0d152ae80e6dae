namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using Welratra.SCLib.Interop;

    /// <summary>
    /// About view model of the household. The household view model creates it on first read and
    /// keeps it bound to the household it is bound to.
    /// </summary>
    public class AboutViewModel : AbstractViewModel<SCIHousehold>
    {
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
