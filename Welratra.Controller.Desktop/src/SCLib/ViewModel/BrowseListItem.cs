/*
 * Defines the display contract for rows in a browse list: names, tooltip, artwork and its fade,
 * selection and keyboard selection, play-queue state, and the visibility of the chevron, select
 * box and context menu. All members but ResourceFinder and IsKeyboardSelected are read-only. The
 * fade enum gives zero to Uninitialized, so a default-initialized value reads as Uninitialized.
 */
using System;
using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public enum BrowseItemArtFadeEffect
    {
        Uninitialized = 0,
        ImmediateDisplay = 1,
        FadeIn = 2
    }

    /// <summary>
    /// This interface allows both the BrowseListItem and it's RadioStationCacheItem alter to have common access to the info they need.
    /// </summary>
    public interface IBrowseListItem
    {
        String Name { get; }
        String SecondaryName { get; }
        String ToolTipName { get; }
        BrowseArtItem ArtworkItem { get; }
        Visibility ChevronVisible { get; }
        BrowseItemArtFadeEffect ArtFadeEffect { get; }
        bool IsSelected { get; }
        bool IsTwoLine { get; }
        Visibility ToolTipVisible { get; }
        bool IsPowerScroll { get; }
        PlayQueuePlayState PlayQueuePlayState { get; }
        FrameworkElement ResourceFinder { get; set; }
        Visibility IsSelectboxVisible { get; }
        bool IsKeyboardSelected { get; set; }
        bool IsButton { get; }
        Visibility ContextMenuVisibility { get; }
        bool IsContextOpen { get; }

        bool ShowExplicitBadge { get; }
    }

}
