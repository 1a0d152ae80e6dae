using System;
using System.ComponentModel;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// A scrolling text that MarqueeManager runs one at a time.
    /// </summary>
    public interface IMarquee : INotifyPropertyChanged
    {
        event EventHandler ScrollComplete;

        bool WillScroll { get; }

        void StartScrolling();

        void StopScrolling();
    }
}
