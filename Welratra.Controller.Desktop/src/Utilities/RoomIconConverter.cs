using System;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Turns a device's room icon URI into the resource key of its room icon. The key is "ic_"
    /// followed by the icon's name, the part after the URI's last ':' or '/', in lower case; for
    /// example "x-room-icon:living" gives "ic_living". A missing name gives "ic_room".
    /// </summary>
    public static class RoomIconConverter
    {
        private const string RoomIconKeyPrefix = "ic_";
        private const string DefaultRoomIconKey = "ic_room";

        public static string GetRoomIconResourceKeyForIconUri(string iconUri)
        {
            string name = UriIconName(iconUri);
            return name.Length == 0 ? DefaultRoomIconKey : RoomIconKeyPrefix + name;
        }

        /// <summary>
        /// The part of the URI after its last ':' or '/', in lower case; empty for no URI.
        /// </summary>
        private static string UriIconName(string iconUri)
        {
            return string.IsNullOrEmpty(iconUri)
                ? ""
                : iconUri.Substring(iconUri.LastIndexOfAny(new char[] { ':', '/' }) + 1).ToLowerInvariant();
        }

        private const string RoomIconUriPrefix = "x-room-icon:";

        /// <summary>
        /// The icon's name: the SCIconID member's name after "SC_ICONID_", in lower case without
        /// underscores (SC_ICONID_LIVING_ROOM gives "livingroom").
        /// </summary>
        private static string IconName(Welratra.SCLib.Interop.SCIconID iconId)
        {
            return iconId.ToString().Replace("SC_ICONID_", "").Replace("_", "").ToLowerInvariant();
        }

        /// <summary>
        /// The icon whose name begins with the URI's icon name ("living" gives
        /// SC_ICONID_LIVING_ROOM); SC_ICONID_INVALID when none does.
        /// </summary>
        public static Welratra.SCLib.Interop.SCIconID GetRoomIconIdForIconUri(string iconUri)
        {
            string name = UriIconName(iconUri);
            if (name.Length > 0)
            {
                foreach (Welratra.SCLib.Interop.SCIconID iconId in Enum.GetValues(typeof(Welratra.SCLib.Interop.SCIconID)))
                {
                    if (iconId != Welratra.SCLib.Interop.SCIconID.SC_ICONID_INVALID && IconName(iconId).StartsWith(name, StringComparison.Ordinal))
                    {
                        return iconId;
                    }
                }
            }
            return Welratra.SCLib.Interop.SCIconID.SC_ICONID_INVALID;
        }

        public static string GetRoomIconUriForIconId(Welratra.SCLib.Interop.SCIconID iconId)
        {
            return iconId == Welratra.SCLib.Interop.SCIconID.SC_ICONID_INVALID ? null : RoomIconUriPrefix + IconName(iconId);
        }

        public static string GetIconResourceKeyForIconId(Welratra.SCLib.Interop.SCIconID iconId)
        {
            return GetRoomIconResourceKeyForIconUri(GetRoomIconUriForIconId(iconId));
        }
    }
}
