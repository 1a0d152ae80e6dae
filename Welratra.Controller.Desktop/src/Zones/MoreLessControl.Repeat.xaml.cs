/*
 * A toggle button that reuses ZonePlayerControl's NameTextBlockStyle and IconOpacity dependency
 * properties through AddOwner, so both controls share one property identity for styles and
 * bindings.
 */
using System.Windows;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.Zones
{
    /// <summary>
    ///   Code behind for the MoreLessControl toggle button.
    /// </summary>
    public partial class MoreLessControl : System.Windows.Controls.Primitives.ToggleButton
    {
        [Localizability(LocalizationCategory.Ignore)]
        public Style NameTextBlockStyle
        {
            get { return (Style)GetValue(NameTextBlockStyleProperty); }
            set { SetValue(NameTextBlockStyleProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public double IconOpacity
        {
            get { return (double)GetValue(IconOpacityProperty); }
            set { SetValue(IconOpacityProperty, value); }
        }

        /// <summary>
        /// AddOwner registers this type as an owner of ZonePlayerControl's existing property,
        /// reusing its identity and metadata instead of registering a new one.
        /// </summary>
        public static readonly DependencyProperty NameTextBlockStyleProperty = ZonePlayerControl.NameTextBlockStyleProperty.AddOwner(typeof(MoreLessControl));
        public static readonly DependencyProperty IconOpacityProperty = ZonePlayerControl.IconOpacityProperty.AddOwner(typeof(MoreLessControl));

        public MoreLessControl()
        {
            InitializeComponent();
        }
    }
}
