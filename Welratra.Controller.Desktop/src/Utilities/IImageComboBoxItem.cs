using System.Windows.Media;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// An entry of an image combo box: its text, its image and the image shown when it is
    /// selected.
    /// </summary>
    public interface IImageComboBoxItem
    {
        string Text { get; }
        ImageSource Image { get; }
        ImageSource AlternateImage { get; }
    }
}
