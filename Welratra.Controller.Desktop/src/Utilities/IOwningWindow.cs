using System.Windows;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// A window that keeps track of the window it currently owns (see WindowExtensions).
    /// </summary>
    public interface IOwningWindow
    {
        Window OwnedWindow { set; }
    }
}
