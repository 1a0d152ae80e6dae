/*
 * ImageButton carrying a NextPlayState dependency property, Play by default, which its own default
 * style can bind to.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.NowPlaying
{
    public class PlayButton : ImageButton
    {
        public static readonly DependencyProperty NextPlayStateProperty = 
            DependencyProperty.Register("NextPlayState", typeof(NextPlayState), typeof(PlayButton), new UIPropertyMetadata(NextPlayState.Play));

        /// <summary>
        /// Excluded from localization, as the value is a state, not display text.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public NextPlayState NextPlayState
        {
            get { return this.SafeGetValue<NextPlayState>(NextPlayStateProperty); }
            set { SetValue(NextPlayStateProperty, value); }
        }

        /// <summary>
        /// Overriding the key again means a PlayButton takes the style keyed to PlayButton, not the
        /// ImageButton one.
        /// </summary>
        static PlayButton()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PlayButton), new FrameworkPropertyMetadata(typeof(PlayButton)));
        }
    }
}
