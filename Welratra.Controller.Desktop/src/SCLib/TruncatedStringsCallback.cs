using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    /// <summary>
    /// Lets the library read and clear the strings found truncated on screen.
    /// </summary>
    public class TruncatedStringsCallback : SCLibTruncatedStringsCallback
    {
        public GetTruncatedStringsHandler GetHandler { get; set; }
        public ClearTruncatedStringsHandler ClearHandler { get; set; }

        public override string getTruncatedStrings()
        {
            return GetHandler != null ? GetHandler() : string.Empty;
        }

        public override void clearTruncatedStrings()
        {
            if (ClearHandler != null)
            {
                ClearHandler();
            }
        }
    }
}
