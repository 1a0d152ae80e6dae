using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    /// <summary>
    /// A player the user can choose: its id and its room name.
    /// </summary>
    public class DeviceItem
    {
        public DeviceItem(SCIDevice device)
            : this(device.getID(), device.getTitle())
        {
        }

        public DeviceItem(string id, string title)
        {
            Id = id;
            Title = title;
        }

        public string Id { get; private set; }

        public string Title { get; private set; }

        public override string ToString()
        {
            return Title;
        }
    }
}
