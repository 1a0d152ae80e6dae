using System;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Turns a device's room icon URI into the resource key of its room icon. The key is "ic_"
    /// followed by the icon's name, the part after the URI's last ':' or '/', in lower case; for
    /// example "x-rincon-roomicon:living" gives "ic_living". A missing name gives "ic_room".
    /// </summary>
    public static class RoomIconConverter
    {
        private const string RoomIconKeyPrefix = "ic_";
        private const string DefaultRoomIconKey = "ic_room";

        public static string GetRoomIconResourceKeyForIconUri(string iconUri)
        {
            if (string.IsNullOrEmpty(iconUri))
            {
                return DefaultRoomIconKey;
            }

            string name = iconUri.Substring(iconUri.LastIndexOfAny(new char[] { ':', '/' }) + 1);
            if (name.Length == 0)
            {
                return DefaultRoomIconKey;
            }

            return RoomIconKeyPrefix + name.ToLowerInvariant();
        }
    }
}
