using System.Windows.Controls;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Holds an input together with the message that says whether its value is valid. The wizard
    /// window gives it the focus first on a page, even when it is not itself a tab stop.
    /// </summary>
    public class ValidationControl : ContentControl
    {
        public string ValidationMessage { get; set; }
    }
}
