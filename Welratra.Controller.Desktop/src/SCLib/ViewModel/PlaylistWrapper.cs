namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using Welratra.SCLib.Interop;

    /// <summary>
    /// One saved playlist as the save-queue dialog lists it. The list shows ToString, the name.
    /// </summary>
    public class PlaylistWrapper
    {
        public PlaylistWrapper(SCIWelratraPlaylist playlist)
        {
            Id = playlist.getID();
            Name = playlist.getTitle();
        }

        public string Id { get; private set; }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
