namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// Base for the setup wizard's own pages: a title and body page.
    /// </summary>
    public class SetupWizardPageItem : BodyTextAndTitlePageItem
    {
    }
}
