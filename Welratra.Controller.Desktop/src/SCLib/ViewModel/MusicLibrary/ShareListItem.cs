/*
 * Types for the share list: the kind of an item, an internal code describing how a share's access
 * was set up, and IShareListItem, the interface the list's item types share.
 */
using System;
using Welratra.Controller.Desktop.SCLib.Wrappers;
using Welratra.Controller.Desktop.SCLib.Wrappers.Collections;
using Welratra.Controller.Desktop.SCLib.Wrappers.appframework2003;
using System.Windows.Media.Imaging;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary
{
    public enum ShareListItemType
    {
        Local,
        Remote,
        MyMusic,
        Indexing
    }
    internal enum ShareType
    {
        /// <summary>
        /// Share_Invalid is -1 and no member is 0, so a default ShareType field holds no named
        /// value.
        /// </summary>
        Share_Invalid = -1,
        Share_Created = 1,
        Share_ModifiedWelratra = 2,
        Share_ModifiedEveryone = 3,
        Share_NullDacl = 4,
        Share_EmptyDacl = 5,
        Share_NotModified = 6
    }

    //Interface so we can differentiate between ShareListItem and Root items
    public interface IShareListItem
    {
        string Name { get; }
        string Path { get; }
        ShareListItemType Type { get; set; }
        BitmapImage Icon { get; set; }
    }
}
