/*
 * Defines a wizard page item that takes all its behaviour from TwoLineTextAndTitlePageItem and
 * adds only a parameterless constructor.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.Controller.Desktop.Logging;

    class DiagnosticsCompletedPageItem : TwoLineTextAndTitlePageItem
    {
        /// <summary>
        /// Constructs a DiagnosticsCompletedPageItem object.
        /// </summary>
        public DiagnosticsCompletedPageItem()
        {
        }
    }
}
