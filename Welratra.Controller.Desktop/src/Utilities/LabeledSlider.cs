/*
 * A lookless control that holds two label texts, a style for those labels and a Slider element as
 * dependency properties. The static constructor points the default style key at this type, so WPF
 * looks up a LabeledSlider template in the theme resources. Without that template the control
 * renders nothing.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Resources;

namespace Welratra.Controller.Desktop.Utilities
{
   public class LabeledSlider : Control
   {
      public static readonly DependencyProperty LeftLabelProperty =
         DependencyProperty.Register("LeftLabel", typeof(string), typeof(LabeledSlider), new UIPropertyMetadata());

      public static readonly DependencyProperty RightLabelProperty =
         DependencyProperty.Register("RightLabel", typeof(string), typeof(LabeledSlider), new UIPropertyMetadata());

      public static readonly DependencyProperty LabelStyleProperty =
         DependencyProperty.Register("LabelStyle", typeof(Style), typeof(LabeledSlider), new UIPropertyMetadata());

      static LabeledSlider()
      {
         // Without this override the control would keep Control's default style key and never pick
         // up a LabeledSlider template.
         DefaultStyleKeyProperty.OverrideMetadata(typeof(LabeledSlider),
            new FrameworkPropertyMetadata(typeof(LabeledSlider)));
      }

      /// <summary>
      /// Marks the label text as modifiable localizable text, so localization tools can translate
      /// it.
      /// </summary>
      [Localizability(LocalizationCategory.Text, Modifiability = Modifiability.Modifiable)]
      public string LeftLabel
      {
         get { return this.SafeGetValue<string>(LeftLabelProperty); }
         set { this.SetValue(LeftLabelProperty, value); }
      }

      [Localizability(LocalizationCategory.Text, Modifiability = Modifiability.Modifiable)]
      public string RightLabel
      {
         get { return this.SafeGetValue<string>(RightLabelProperty); }
         set { this.SetValue(RightLabelProperty, value); }
      }

      public Style LabelStyle
      {
         // Unlike the label getters, this one reads the value with a direct cast.
         get { return (Style)GetValue(LabelStyleProperty); }
         set { SetValue(LabelStyleProperty, value); }
      }

      /// <summary>
      /// Stores a Slider element, not a numeric value, and defaults to null until the host assigns
      /// one.
      /// </summary>
      public static readonly DependencyProperty SliderProperty =
         DependencyProperty.Register("Slider", typeof(Slider), typeof(LabeledSlider), new UIPropertyMetadata(null));

      public Slider Slider
      {
         get { return this.SafeGetValue<Slider>(SliderProperty); }
         set { this.SetValue(SliderProperty, value); }
      }
   }
}
