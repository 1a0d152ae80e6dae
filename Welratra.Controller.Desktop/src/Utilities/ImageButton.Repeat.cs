using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// These attributes only declare the parts a template is expected to supply; this class never
    /// looks them up.
    /// </summary>
    [TemplatePart(Name = "PART_background", Type = typeof(Border))]
    [TemplatePart(Name = "PART_image", Type = typeof(Image))]
	public class ImageButton : Button
	{
		#region NormalImage
		/// <summary>
		/// Identifies the NormalImage Dependency Property
		/// </summary>
		public static readonly DependencyProperty NormalImageProperty = DependencyProperty.Register("NormalImage", typeof(ImageSource), typeof(ImageButton),
			new UIPropertyMetadata(null));

		/// <summary>
		/// Gets or sets the NormalImage.
		/// </summary>
		[Localizability(LocalizationCategory.Ignore)]
		public ImageSource NormalImage
		{
			// Each state image defaults to null. No fallback between images is made here, so the
			// template decides what an unset image shows.
			get { return (ImageSource)GetValue(NormalImageProperty); }
			set { SetValue(NormalImageProperty, value); }
		}
		#endregion

		#region DisabledImage
		/// <summary>
		/// Identifies the DisabledImage Dependency Property
		/// </summary>
		public static readonly DependencyProperty DisabledImageProperty = DependencyProperty.Register("DisabledImage", typeof(ImageSource), typeof(ImageButton),
			new UIPropertyMetadata(null));

		/// <summary>
		/// Gets or sets the DisabledImage.
		/// </summary>
		[Localizability(LocalizationCategory.Ignore)]
		public ImageSource DisabledImage
		{
			get { return (ImageSource)GetValue(DisabledImageProperty); }
			set { SetValue(DisabledImageProperty, value); }
		}
		#endregion

		#region MouseOverImage
		/// <summary>
		/// Identifies the MouseOverImage Dependency Property
		/// </summary>
		public static readonly DependencyProperty MouseOverImageProperty = DependencyProperty.Register("MouseOverImage", typeof(ImageSource), typeof(ImageButton),
			new UIPropertyMetadata(null));

		/// <summary>
		/// Gets or sets the MouseOverImage.
		/// </summary>
		[Localizability(LocalizationCategory.Ignore)]
		public ImageSource MouseOverImage
		{
			get { return (ImageSource)GetValue(MouseOverImageProperty); }
			set { SetValue(MouseOverImageProperty, value); }
		}
		#endregion

		#region PressedImage
		/// <summary>
		/// Identifies the PressedImage Dependency Property
		/// </summary>
		public static readonly DependencyProperty PressedImageProperty = DependencyProperty.Register("PressedImage", typeof(ImageSource), typeof(ImageButton),
			new UIPropertyMetadata(null));

		/// <summary>
		/// Gets or sets the PressedImage.
		/// </summary>
		[Localizability(LocalizationCategory.Ignore)]
		public ImageSource PressedImage
		{
			get { return (ImageSource)GetValue(PressedImageProperty); }
			set { SetValue(PressedImageProperty, value); }
		}
		#endregion

		#region KeyboardFocusedImage
		/// <summary>
		/// Identifies the KeyboardFocusedImage Dependency Property
		/// </summary>
		public static readonly DependencyProperty KeyboardFocusedImageProperty = DependencyProperty.Register("KeyboardFocusedImage", typeof(ImageSource), typeof(ImageButton),
			new UIPropertyMetadata(null));

		/// <summary>
		/// Gets or sets the KeyboardFocusedImage.
		/// </summary>
		[Localizability(LocalizationCategory.Ignore)]
		public ImageSource KeyboardFocusedImage
		{
			get { return (ImageSource)GetValue(KeyboardFocusedImageProperty); }
			set { SetValue(KeyboardFocusedImageProperty, value); }
		}
		#endregion

		/// <summary>
		/// Without this override the Button style would be used, and the image properties would
		/// never be shown.
		/// </summary>
		static ImageButton()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageButton), new FrameworkPropertyMetadata(typeof(ImageButton)));
		}

	}
}
