using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.NowPlaying
{
    /// <summary>
    /// One metadata line of the now playing panel. The text is trimmed to the width the line is
    /// given, so it never needs to scroll: the panel's marquee manager passes over it.
    /// </summary>
    public class MetadataControl : TextBlock, IMarquee
    {
        public MetadataControl()
        {
            this.TextTrimming = TextTrimming.CharacterEllipsis;
        }

        public event EventHandler ScrollComplete;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool WillScroll
        {
            get { return false; }
        }

        public void StartScrolling()
        {
            EventHandler handler = this.ScrollComplete;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public void StopScrolling()
        {
        }
    }
}
