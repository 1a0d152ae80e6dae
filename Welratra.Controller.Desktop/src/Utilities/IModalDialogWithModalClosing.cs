namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// A modal dialog that can be closed from outside, unless it is already closing.
    /// </summary>
    public interface IModalDialogWithModalClosing
    {
        void CloseIfNotAlreadyClosing();
    }
}
