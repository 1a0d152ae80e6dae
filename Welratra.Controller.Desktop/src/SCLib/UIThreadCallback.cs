using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    /// <summary>
    /// The library asks, from any thread, to be called back on the UI thread; Handler arranges
    /// that call (SCILibrary.SCLibUIThreadCallback).
    /// </summary>
    public class UIThreadCallback : SCLibCallUIThreadCallback
    {
        public UIThreadHandler Handler { get; set; }

        public override void callSCLibOnUIThread()
        {
            if (Handler != null)
            {
                Handler();
            }
        }
    }
}
