/*
 * Mirrors a ProgressBar onto the main window's taskbar button. Setting the attached
 * GlobalProgressBar value on a ProgressBar runs the change callback, which copies the bar's own
 * Value/Maximum to TaskbarItemInfo. The attached number itself only acts as a trigger.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shell;

namespace Welratra.Controller.Desktop.Utilities
{
    public class ProgressBarHelper
    {
        public static readonly DependencyProperty GlobalProgressBarProperty =
            DependencyProperty.RegisterAttached("GlobalProgressBar", typeof(double), typeof(ProgressBarHelper),
                new PropertyMetadata(0d, OnGlobalProgressBarChanged));


        public static double GetGlobalProgressBar(DependencyObject d)
        {
            object o = d.GetValue(GlobalProgressBarProperty);
            // If the stored value is not a double, this returns 0.
            double retVal = o is double ? d.SafeGetValue<double>(GlobalProgressBarProperty) : 0d;

            return retVal;
        }

        public static void SetGlobalProgressBar(DependencyObject d, double value)
        {
            d.SetValue(GlobalProgressBarProperty, value);
        }

        private static void OnGlobalProgressBarChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            ProgressBar bar = d as ProgressBar;
            if (bar != null)
            {
                // Each change re-subscribes, so removing the handler first keeps exactly one
                // Unloaded handler per bar.
                bar.Unloaded -= new RoutedEventHandler(bar_Unloaded);
                bar.Unloaded += new RoutedEventHandler(bar_Unloaded);

                // ProgressValue is a fraction of the full bar. For example, Value 30 and Maximum
                // 60 give 0.5.
                double progress = bar.Value / bar.Maximum;

                if (Application.Current.MainWindow != null && Application.Current.MainWindow.TaskbarItemInfo != null)
                {
                    Application.Current.MainWindow.TaskbarItemInfo.ProgressValue = progress;
                    TaskbarItemProgressState state = TaskbarItemProgressState.None;

                    // A bar at 0 or not yet loaded sets the state to None, which hides the taskbar
                    // progress even though ProgressValue was updated.
                    if (bar.IsLoaded && bar.Value != 0)
                    {
                        state = TaskbarItemProgressState.Normal;
                    }

                    Application.Current.MainWindow.TaskbarItemInfo.ProgressState = state;
                }
            }
        }

        /// <summary>
        /// Clears the taskbar indicator once the bar leaves the tree, so progress does not linger.
        /// </summary>
        static void bar_Unloaded(object sender, RoutedEventArgs e)
        {
            if (Application.Current.MainWindow != null && Application.Current.MainWindow.TaskbarItemInfo != null)
            {
                Application.Current.MainWindow.TaskbarItemInfo.ProgressState = TaskbarItemProgressState.None;
            }
        }
    }
}
