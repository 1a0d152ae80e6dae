/*
 * Describes one share-list entry: name, path, a settable kind (local, remote, my music or
 * indexing) and a settable icon.
 */
using System;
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

    public interface IShareListItem
    {
        String Name { get; }
        String Path { get; }
        ShareListItemType Type { get; set; }
        BitmapImage Icon { get; set;}
    }
}
