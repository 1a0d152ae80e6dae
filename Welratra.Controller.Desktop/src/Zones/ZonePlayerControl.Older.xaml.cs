/*
 * A user control exposing two dependency properties, an icon opacity and a style for its name
 * text, both marked to be ignored by localization. Getters read through
 * DependencyObjectExtensions.SafeGetValue, while setters call SetValue directly, so bindings and
 * styles can drive either value.
 */
using System.Windows;
using System.Windows.Controls;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.Utilities;
using System.Diagnostics.CodeAnalysis;

namespace Welratra.Controller.Desktop.Zones
{
    public partial class ZonePlayerControl : UserControl
    {
        #region Constructor

        public ZonePlayerControl()
        {
            // Loads the XAML-defined content; it must run before any named parts of the control
            // are touched.
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Registered with default 1.0, so the icon is fully opaque until a value is set or bound.
        /// </summary>
        public static readonly DependencyProperty IconOpacityProperty =
            DependencyProperty.Register("IconOpacity", typeof(double), typeof(ZonePlayerControl), new UIPropertyMetadata(1.0));

        [Localizability(LocalizationCategory.Ignore)]
        public double IconOpacity
        {
            get { return DependencyObjectExtensions.SafeGetValue<double>(this, IconOpacityProperty); }
            set { SetValue(IconOpacityProperty, value); }
        }

        /// <summary>
        /// Defaults to null, so no style is applied to the name text unless one is supplied.
        /// </summary>
        public static readonly DependencyProperty NameTextBlockStyleProperty =
            DependencyProperty.Register("NameTextBlockStyle", typeof(Style), typeof(ZonePlayerControl), new UIPropertyMetadata(null));

        [Localizability(LocalizationCategory.Ignore)]
        public Style NameTextBlockStyle
        {
            get { return DependencyObjectExtensions.SafeGetValue<Style>(this, NameTextBlockStyleProperty); }
            set { SetValue(NameTextBlockStyleProperty, value); }
        }
        #endregion

    }
}
