namespace Welratra.Controller.Desktop.SCLib
{
    /// <summary>
    /// Marks an object that registers with Listener (Listener.RegisterUser). The I*User interfaces
    /// that extend it name the view model or state Listener hands to it.
    /// </summary>
    public interface IListenerUser
    {
    }
}
