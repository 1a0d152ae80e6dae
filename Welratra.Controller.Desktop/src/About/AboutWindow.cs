/*
 * Builds the About dialog in code: a bold build-type line whose text BuildTypeConverter derives
 * from three fixed labels, a read-only text box that the about operation fills through its
 * callback, and an OK button. The constructor restores the saved placement and starts the
 * operation when a household is known. Closing cancels the operation before storing the placement.
 * AboutExecuted finds the household's view model through Listener and shows the window modally
 * over its owner.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.About
{
    /// <summary>
    /// The About window (Commands.About): the household's About text, which the library gives
    /// through SCIOpGetAboutWelratraString (AboutOperationWrapper), under the kind of build this
    /// is (BuildTypeConverter). Its placement is kept in the AboutWindowPlacement setting.
    /// </summary>
    public class AboutWindow : Window
    {
        /// <summary>
        /// Read-only but selectable. It stays empty until UpdateAboutString delivers the text, and
        /// MinHeight keeps room for it meanwhile.
        /// </summary>
        private readonly TextBox aboutText = new TextBox
        {
            IsReadOnly = true,
            TextWrapping = TextWrapping.Wrap,
            BorderThickness = new Thickness(0),
            MinHeight = 120
        };
        /// <summary>
        /// One per window: started in the constructor and cancelled when the window closes.
        /// </summary>
        private readonly AboutOperationWrapper aboutOperation = new AboutOperationWrapper();

        public AboutWindow(AboutViewModel aboutViewModel)
        {
            Title = "About";
            Width = 480;
            // Width is fixed at 480; the height follows the wrapped text.
            SizeToContent = SizeToContent.Height;
            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            TextBlock buildType = new TextBlock { FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 8) };
            MultiBinding buildTypeBinding = new MultiBinding { Converter = new BuildTypeConverter() };
            // The three labels go to BuildTypeConverter in this order: alpha, beta, then an empty
            // one.
            buildTypeBinding.Bindings.Add(new Binding { Source = "Alpha build" });
            buildTypeBinding.Bindings.Add(new Binding { Source = "Beta build" });
            buildTypeBinding.Bindings.Add(new Binding { Source = "" });
            buildType.SetBinding(TextBlock.TextProperty, buildTypeBinding);

            // Enter and Escape both press this button, and its handler closes the window.
            Button closeButton = new Button { Content = "OK", IsCancel = true, IsDefault = true, MinWidth = 75, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 8, 0, 0) };
            closeButton.Click += delegate { Close(); };

            StackPanel panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(buildType);
            panel.Children.Add(this.aboutText);
            panel.Children.Add(closeButton);
            Content = panel;

            try
            {
                // A stored placement that cannot be applied is ignored, which leaves the default
                // size and position.
                this.LoadWindowPlacement(Properties.SafeWelratraSettings.AboutWindowPlacement);
            }
            catch (WindowStateHelperException)
            {
            }
            Closing += delegate
            {
                this.aboutOperation.Cancel();
                string placement = this.PersistWindowPlacement();
                // An empty placement leaves the stored setting as it was.
                if (!string.IsNullOrEmpty(placement))
                {
                    Properties.SafeWelratraSettings.AboutWindowPlacement = placement;
                }
            };

            // The text arrives through the operation's callback; until then the window is empty.
            this.aboutOperation.UpdateAboutString = text => this.aboutText.Text = text;
            // Without a view model or household the operation never starts and the text stays
            // empty.
            SCIHousehold household = aboutViewModel != null ? aboutViewModel.Household : null;
            if (household != null)
            {
                this.aboutOperation.Start(household.createGetAboutWelratraStringOp, (OperationEndedHandler)null);
            }
        }

        /// <summary>
        /// Commands.About: shows the About window of the current household, owned by the window
        /// the command was sent to.
        /// </summary>
        public static void AboutExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Root is null before the view models exist; the window then opens without a
            // household.
            HouseholdViewModel household = Listener.Singleton.Root != null ? Listener.Singleton.Root.Household : null;
            AboutWindow window = new AboutWindow(household != null ? household.AboutViewModel : null);
            // When the command did not come from a window, the main window owns the dialog, and
            // CenterOwner centres it on that owner.
            window.Owner = sender as Window ?? (Application.Current != null ? Application.Current.MainWindow : null);
            window.ShowDialog();
        }
    }
}
