/*
 * Lookless control exposing two bool flags, IsFFPressed and IsRWPressed, both false by default,
 * for its themed template to react to. Reads go through SafeGetValue, and nothing in the class
 * itself sets either flag.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;

using System.Windows.Media.Effects;

using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.NowPlaying
{
    public class PinnedProgressControl : Control
    {
        public static readonly DependencyProperty IsFFPressedProperty = 
            DependencyProperty.Register("IsFFPressed", typeof(bool), typeof(PinnedProgressControl), new UIPropertyMetadata(false));
        public bool IsFFPressed
        {
            get { return this.SafeGetValue<bool>(IsFFPressedProperty); }
            set { SetValue(IsFFPressedProperty, value); }
        }

        public static readonly DependencyProperty IsRWPressedProperty =
            DependencyProperty.Register("IsRWPressed", typeof(bool), typeof(PinnedProgressControl), new UIPropertyMetadata(false));
        public bool IsRWPressed
        {
            get { return this.SafeGetValue<bool>(IsRWPressedProperty); }
            set { SetValue(IsRWPressedProperty, value); }
        }

        /// <summary>
        /// Points the default style key at this type, so the theme style keyed to
        /// PinnedProgressControl supplies the template rather than Control's.
        /// </summary>
        static PinnedProgressControl()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PinnedProgressControl), new FrameworkPropertyMetadata(typeof(PinnedProgressControl)));
        }
    }
}
