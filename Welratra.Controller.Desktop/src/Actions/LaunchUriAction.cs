/*
 * Opens the stored link and reports completion, or reports failure if it could not be opened.
 */
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.Actions
{
    internal class LaunchUriAction: AbstractAction
    {
        public string Uri { get; set; }
        public void showUri()
        {
            if (HyperlinkLaunchHelper.OpenURL(Uri))
            {
                Completed();
            }
            else
            {
                CouldNotBePerformed();
            }
        }
    }
}
