using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// A busy indicator: a ring of dots that turns while IsBusy is set and hides otherwise.
    /// </summary>
    public class Spinner : Control
    {
        private const int DotCount = 8;

        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("IsBusy", typeof(bool), typeof(Spinner),
                                        new FrameworkPropertyMetadata(false, OnIsBusyChanged));

        private readonly RotateTransform rotation = new RotateTransform();

        public Spinner()
        {
            Width = 24;
            Height = 24;
            Visibility = Visibility.Collapsed;
            RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);
            RenderTransform = this.rotation;
        }

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        private static void OnIsBusyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Spinner spinner = (Spinner)d;
            if ((bool)e.NewValue)
            {
                spinner.Visibility = Visibility.Visible;
                DoubleAnimation turn = new DoubleAnimation(0, 360, new Duration(TimeSpan.FromSeconds(1)));
                turn.RepeatBehavior = RepeatBehavior.Forever;
                spinner.rotation.BeginAnimation(RotateTransform.AngleProperty, turn);
            }
            else
            {
                spinner.rotation.BeginAnimation(RotateTransform.AngleProperty, null);
                spinner.Visibility = Visibility.Collapsed;
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            Brush brush = Foreground ?? Brushes.Gray;
            double radius = Math.Min(ActualWidth, ActualHeight) / 2;
            double dotRadius = radius / 6;
            System.Windows.Point center = new System.Windows.Point(ActualWidth / 2, ActualHeight / 2);
            for (int i = 0; i < DotCount; i++)
            {
                double angle = 2 * Math.PI * i / DotCount;
                System.Windows.Point dot = new System.Windows.Point(center.X + (radius - dotRadius) * Math.Cos(angle),
                                      center.Y + (radius - dotRadius) * Math.Sin(angle));
                drawingContext.PushOpacity((i + 1) / (double)DotCount);
                drawingContext.DrawEllipse(brush, null, dot, dotRadius, dotRadius);
                drawingContext.Pop();
            }
        }
    }
}
