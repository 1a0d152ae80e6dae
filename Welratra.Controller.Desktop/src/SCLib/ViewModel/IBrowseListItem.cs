/*
 * Describes what the UI reads from one entry in a browse list: names and tooltip, artwork and how
 * it fades in, the visibility of the chevron, select box and context menu, and its play state in
 * the queue. Only ResourceFinder and IsKeyboardSelected can be set through this interface.
 */
using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// Uninitialized takes value 0, which is what an unset field of this type holds.
    /// </summary>
    public enum BrowseItemArtFadeEffect
    {
        Uninitialized,
        ImmediateDisplay,
        FadeIn,
    }

    public interface IBrowseListItem
    {
        string Name { get; }
        string SecondaryName { get; }
        string ToolTipName { get; }
        BrowseArtItem ArtworkItem { get; }
        Visibility ChevronVisible { get; }
        bool IsSelected { get; }
        bool IsTwoLine { get; }
        Visibility ToolTipVisible { get; }
        bool IsPowerScroll { get; }
        PlayQueuePlayState PlayQueuePlayState { get; }
        FrameworkElement ResourceFinder { get; set; }
        Visibility IsSelectboxVisible { get;}
        bool IsKeyboardSelected { get; set; }
        bool IsButton { get; }
        BrowseItemArtFadeEffect ArtFadeEffect { get;  }
        Visibility ContextMenuVisibility { get; }
        bool IsContextOpen { get; }
        bool ShowExplicitBadge { get; }
    }
}
