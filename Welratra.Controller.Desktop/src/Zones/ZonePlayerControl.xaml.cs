/*
 * Displays a player with four stacked adornment image layers and tints them with shader effects.
 * The constructor loads each layer's bitmap from an asset key. Changing Inverted or
 * IsAdornmentLevelLow runs OnAdornmentChanged, which calls RecolorAdornment. RecolorAdornment
 * recomputes every layer from both current values, so the order in which the two properties are
 * set does not matter.
 */
using System.Windows.Media.Effects;
using System.Windows;
using System.Windows.Controls;
using Welratra.Controller.Desktop.SCLib.Resources;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.Zones
{
	/// <summary>
	/// Interaction logic for ZonePlayerControl.xaml
	/// </summary>
	public partial class ZonePlayerControl : UserControl
	{
		/// <summary>
		/// Defaults to 1.0. No change callback is registered, so setting it never recolors the
		/// adornment.
		/// </summary>
		public static readonly DependencyProperty IconOpacityProperty =
			DependencyProperty.Register("IconOpacity", typeof(double), typeof(ZonePlayerControl), new UIPropertyMetadata(1.0));

		public static readonly DependencyProperty NameTextBlockStyleProperty =
			DependencyProperty.Register("NameTextBlockStyle", typeof(Style), typeof(ZonePlayerControl), new UIPropertyMetadata(null));

		/// <summary>
		/// Inverted and IsAdornmentLevelLow share OnAdornmentChanged. Both default to false, and
		/// WPF does not raise the callback for defaults, so the layers start with no effect.
		/// </summary>
		public static readonly DependencyProperty InvertedProperty =
			DependencyProperty.Register("Inverted", typeof(bool), typeof(ZonePlayerControl), new UIPropertyMetadata(false, OnAdornmentChanged));

		public static readonly DependencyProperty IsAdornmentLevelLowProperty =
			DependencyProperty.Register("IsAdornmentLevelLow", typeof(bool), typeof(ZonePlayerControl), new UIPropertyMetadata(false, OnAdornmentChanged));

		/// <summary>
		/// One instance of each effect belongs to each control and is assigned to several layers at
		/// once.
		/// </summary>
		private NegativeEffect negativeEffect = new NegativeEffect();
		private RedEffect redEffect = new RedEffect();

		[Localizability(LocalizationCategory.Ignore)]
		public double IconOpacity
		{
			get { return this.SafeGetValue<double>(IconOpacityProperty); }
			set { this.SetValue(IconOpacityProperty, value); }
		}

		[Localizability(LocalizationCategory.Ignore)]
		public Style NameTextBlockStyle
		{
			get { return this.SafeGetValue<Style>(NameTextBlockStyleProperty); }
			set { this.SetValue(NameTextBlockStyleProperty, value); }
		}

		[Localizability(LocalizationCategory.Ignore)]
		public bool Inverted
		{
			get { return this.SafeGetValue<bool>(InvertedProperty); }
			set { this.SetValue(InvertedProperty, value); }
		}

		[Localizability(LocalizationCategory.Ignore)]
		public bool IsAdornmentLevelLow
		{
			get { return this.SafeGetValue<bool>(IsAdornmentLevelLowProperty); }
			set { this.SetValue(IsAdornmentLevelLowProperty, value); }
		}

		public ZonePlayerControl()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates the zoneAdornment_layer elements this
			// method writes to.
			SetupAdornmentImages();
		}

		private void SetupAdornmentImages()
		{
			// If an asset is missing or is not a BitmapImage, that layer's Source is left
			// unchanged.
			var x = AssetHelper.GetAssetForKey("zone_group_adornment_outer_outline");
			if (x is System.Windows.Media.Imaging.BitmapImage)
			{
				zoneAdornment_layer1.Source = ((System.Windows.Media.Imaging.BitmapImage)x);
			}

			x = AssetHelper.GetAssetForKey("zone_group_adornment_outer_fill");
			if (x is System.Windows.Media.Imaging.BitmapImage)
			{
				zoneAdornment_layer2.Source = ((System.Windows.Media.Imaging.BitmapImage)x);
			}

			x = AssetHelper.GetAssetForKey("zone_group_adornment_inner_outline");
			if (x is System.Windows.Media.Imaging.BitmapImage)
			{
				zoneAdornment_layer3.Source = ((System.Windows.Media.Imaging.BitmapImage)x);
			}

			x = AssetHelper.GetAssetForKey("zone_group_adornment_inner_fill");
			if (x is System.Windows.Media.Imaging.BitmapImage)
			{
				zoneAdornment_layer4.Source = ((System.Windows.Media.Imaging.BitmapImage)x);
			}
		}

		/// <summary>
		/// Public, so callers can force a recolor. Inverted=true with low=false gives all four
		/// layers negativeEffect. Inverted=true with low=true gives layer2 redEffect and the other
		/// three negativeEffect. Both false clears every effect.
		/// </summary>
		public void RecolorAdornment()
		{
			zoneAdornment_layer1.Effect = Inverted ? (Effect)negativeEffect : null;
			if (IsAdornmentLevelLow)
			{
				if (IsAdornmentLevelLow)
				{
					zoneAdornment_layer2.Effect = (Effect)redEffect;
				}
			}
			else
			{
				zoneAdornment_layer2.Effect = Inverted ? (Effect)negativeEffect : null;
			}
			zoneAdornment_layer3.Effect = Inverted ? (Effect)negativeEffect : null;
			zoneAdornment_layer4.Effect = Inverted ? (Effect)negativeEffect : null;
		}
		/// <summary>
		/// Shows or hides the whole adornment container and leaves the layer effects alone.
		/// </summary>
		public void SetAdornmentVisibility(Visibility visibility)
		{
			zoneAdornmentContainer.Visibility = visibility;
		}

		private static void OnAdornmentChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
		{
			var p = d as ZonePlayerControl;
			if (p != null) p.RecolorAdornment();
		}
	}
}
