/*
 * A toggle button that takes IconOpacity and NameTextBlockStyle from ZonePlayerControl through
 * AddOwner, so both controls share the same property identities and default metadata.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Welratra.Controller.Desktop.Zones
{
    public partial class MoreLessControl : ToggleButton
    {
        /// <summary>
        /// AddOwner reuses ZonePlayerControl's registration instead of registering a new property,
        /// so styles and setters written against either identifier apply to this control too.
        /// </summary>
        public static readonly DependencyProperty IconOpacityProperty = ZonePlayerControl.IconOpacityProperty.AddOwner(typeof(MoreLessControl));
        public static readonly DependencyProperty NameTextBlockStyleProperty = ZonePlayerControl.NameTextBlockStyleProperty.AddOwner(typeof(MoreLessControl));

        public MoreLessControl()
        {
            this.InitializeComponent();
        }

        #region Public Properties
         
        [Localizability(LocalizationCategory.Ignore)]
        public double IconOpacity
        {
            get { return (double)this.GetValue(IconOpacityProperty); }
            set { this.SetValue(IconOpacityProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public Style NameTextBlockStyle
        {
            get { return (Style)this.GetValue(NameTextBlockStyleProperty); }
            set { this.SetValue(NameTextBlockStyleProperty, value); }
        }        
        #endregion        
    }
}
