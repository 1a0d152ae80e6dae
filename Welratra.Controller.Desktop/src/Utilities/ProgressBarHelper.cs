namespace Welratra.Controller.Desktop.Utilities
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Shell;

    /// <summary>
    /// Mirrors a ProgressBar onto the main window's taskbar button. The attached value only
    /// triggers the update; the ratio is read from the bar's own Value and Maximum.
    /// </summary>
    public class ProgressBarHelper
    {
        public static readonly DependencyProperty GlobalProgressBarProperty =
            DependencyProperty.RegisterAttached(
            "GlobalProgressBar",
            typeof(double),
            typeof(ProgressBarHelper),
            new PropertyMetadata(0.0, OnGlobalProgressBarChanged));

        public static double GetGlobalProgressBar(DependencyObject d)
        {
            if (d.GetValue(GlobalProgressBarProperty) is double)
            {
                return d.SafeGetValue<double>(GlobalProgressBarProperty);
            }
            else
            {
                return 0;
            }
        }

        public static void SetGlobalProgressBar(DependencyObject d, double value)
        {
            d.SetValue(GlobalProgressBarProperty, value);
        }

        private static void OnGlobalProgressBarChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            ProgressBar progressBar = d as ProgressBar;
            if (progressBar != null)
            {
                // Make sure this is the last SetGlobalProgressBar call for the page / progress bar before 
                // the progress bar is unloaded and so the taskbar no longer has a visible progress bar
                // Removing and possibly readding the event handler allows this function to run several times
                // and avoid multiple attachments of the bar_Unloaded event
                progressBar.Unloaded -= bar_Unloaded;
                progressBar.Unloaded += bar_Unloaded;

                // Value 30 with Maximum 120 gives 0.25. With a Maximum of 0, the double division
                // gives NaN or infinity.
                double progressBarRatio = progressBar.Value / progressBar.Maximum;

                // Set the progress bar on the taskbar in Aero theme
                if (System.Windows.Application.Current.MainWindow != null &&
                    System.Windows.Application.Current.MainWindow.TaskbarItemInfo != null)
                {
                    System.Windows.Application.Current.MainWindow.TaskbarItemInfo.ProgressValue = progressBarRatio;

                    TaskbarItemProgressState progressState = TaskbarItemProgressState.None;
                    // Progress shows only while the bar is loaded and its Value is non-zero. A
                    // Value of 0 hides the taskbar progress rather than showing an empty bar.
                    if (progressBar.IsLoaded && 0 != progressBar.Value)
                    {
                        progressState = TaskbarItemProgressState.Normal;
                    }
                    System.Windows.Application.Current.MainWindow.TaskbarItemInfo.ProgressState = progressState;
                }
            }
        }

        [SuppressMessage("Welratra.BestPractices.Requirements.ReSharper", "ERS003:GuardUnaryNegThisRule")]
        private static void bar_Unloaded(object sender, RoutedEventArgs e)
        {
            // Remove the progress bar from the taskbar in Aero theme

            if (System.Windows.Application.Current.MainWindow != null &&
                System.Windows.Application.Current.MainWindow.TaskbarItemInfo != null)
            {
                // Only the state is reset; ProgressValue keeps its last value. While the state is
                // None, that value is not shown.
                System.Windows.Application.Current.MainWindow.TaskbarItemInfo.ProgressState =
                    TaskbarItemProgressState.None;
            }
        }
    }
}
