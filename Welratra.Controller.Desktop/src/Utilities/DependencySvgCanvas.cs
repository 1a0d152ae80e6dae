// Stand-in for the SVG renderer the program drew its wizard art with (an SVG canvas whose picture
// is a bindable dependency property); the renderer is not to be had. It is a plain Canvas that
// takes the picture's resource key and shows it when the resources hold a drawing under that key;
// missing art leaves it blank.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Welratra.Controller.Desktop.Utilities
{
    public class DependencySvgCanvas : Canvas
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register(
            "Source", typeof(string), typeof(DependencySvgCanvas), new FrameworkPropertyMetadata(null, OnSourceChanged));

        /// <summary>
        /// The resource key of the picture.
        /// </summary>
        public string Source
        {
            get { return (string)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var canvas = (DependencySvgCanvas)d;
            var key = e.NewValue as string;
            var drawing = string.IsNullOrEmpty(key) ? null : canvas.TryFindResource(key) as Drawing;
            canvas.Background = drawing != null ? new DrawingBrush(drawing) { Stretch = Stretch.Uniform } : null;
        }
    }
}
