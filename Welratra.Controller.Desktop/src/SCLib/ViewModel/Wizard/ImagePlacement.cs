namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// Where an image page puts its picture: under the title, or after the last body line.
    /// </summary>
    public enum ImagePlacement
    {
        AfterTitle,
        AfterBodyText4
    }
}
