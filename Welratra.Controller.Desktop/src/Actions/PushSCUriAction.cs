/*
 * Carries a title, a link to push and a clear-stack flag.
 */
namespace Welratra.Controller.Desktop.Actions
{
    public class PushSCUriAction: AbstractAction
    {
        public string Title { get; set; }
        public string SCUriToPush { get; set; }
        public bool ClearStack { get; set; }
    }
}
