/*
 * Event data that carries the index of the current track to scroll to, defaulting to 0.
 */
using System;

namespace Welratra.Controller.Desktop.Browse
{
	public class ScrollToCurrentTrackEventArgs : EventArgs
	{
		public int CurrentTrackIndex { get; set; }

		public ScrollToCurrentTrackEventArgs() : this(0)
        {
        }

		public ScrollToCurrentTrackEventArgs(int index)
		{
			CurrentTrackIndex = index;
		}
	}
}
