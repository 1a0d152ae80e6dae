using System.Windows;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// The header button of the alarm-music browser that goes back to the top level. No images for
    /// its parts are shipped, so it is drawn as a plain button.
    /// </summary>
    public class ThreePartButton : Button
    {
    }
}
