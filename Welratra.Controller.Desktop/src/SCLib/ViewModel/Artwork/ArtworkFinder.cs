using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Artwork
{
    /// <summary>
    /// Finds the artwork the view models show (album art, button images), through the library's
    /// system object. RootViewModel creates one once the library is there.
    /// </summary>
    public partial class ArtworkFinder
    {
        private readonly SCISystem system;

        public ArtworkFinder(SCISystem system)
        {
            this.system = system;
        }
    }
}
