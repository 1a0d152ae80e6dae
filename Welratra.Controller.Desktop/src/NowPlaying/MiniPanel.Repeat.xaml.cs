/*
 * Switches the mini panel between a 256 by 256 and a 512 by 512 layout whenever IsLargeSize
 * changes, swapping which background and mask pair is visible, and exposes a busy view model as a
 * dependency property. After the panel first loads, a left press on the busy overlay drags the
 * host window, but only when the panel sits in a Grid that is itself a window's content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Welratra.Controller.Common.SCLib.Interop;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;
using System.Diagnostics.CodeAnalysis;

namespace Welratra.Controller.Desktop.NowPlaying
{
    /// <summary>
    /// Interaction logic for MiniPanel.xaml
    /// </summary>
    public partial class MiniPanel : PanelUserControl, IBusyUser, IListenerUser
    {
        #region Public Properties

        /// <summary>
        /// Defaults to null, so readers such as the hosting window must check for null before using
        /// it.
        /// </summary>
        public static readonly DependencyProperty BusyProperty = DependencyProperty.Register("Busy", typeof(BusyViewModel), typeof(MiniPanel), new UIPropertyMetadata(null));

        /// <summary>
        /// Gets or sets the busy view model.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public BusyViewModel Busy 
        {
            get { return (BusyViewModel)GetValue(BusyProperty); }
            set { SetValue(BusyProperty, value); }
        }

        /// <summary>
        /// WPF runs the change callback only when the value really changes, so the default of false
        /// never calls IsLargeSizeChanged on its own.
        /// </summary>
        public static readonly DependencyProperty IsLargeSizeProperty = DependencyProperty.Register("IsLargeSize", typeof(bool), typeof(MiniPanel), new UIPropertyMetadata(false, OnIsLargeSizeChanged));

        public bool IsLargeSize
        {
            get { return DependencyObjectExtensions.SafeGetValue<bool>(this, IsLargeSizeProperty); }
            set { SetValue(IsLargeSizeProperty, value); }
        }

        private static void OnIsLargeSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback is static and shared by every instance, so the sender is cast back to
            // the panel before the instance method runs.
            MiniPanel thisP = d as MiniPanel;
            if (thisP != null)
            {
                thisP.IsLargeSizeChanged();
            }
        }

        private void IsLargeSizeChanged()
        {
            // Both branches set all four elements, so exactly one background and mask pair is
            // visible; for example, setting true gives 512 by 512 with the small pair collapsed,
            // and setting false again restores 256 with the small pair shown.
            if (IsLargeSize)
            {
                this.Height = 512;
                this.Width = 512;
                this.smallBackground.Visibility = Visibility.Collapsed;
                this.smallMiniMask.Visibility = Visibility.Collapsed;
                this.largeBackground.Visibility = Visibility.Visible;
                this.largeMiniMask.Visibility = Visibility.Visible;
            }
            else
            {
                this.Height = 256;
                this.Width = 256;
                this.smallBackground.Visibility = Visibility.Visible;
                this.smallMiniMask.Visibility = Visibility.Visible;
                this.largeBackground.Visibility = Visibility.Collapsed;
                this.largeMiniMask.Visibility = Visibility.Collapsed;
            }
        }
        #endregion

        public MiniPanel() : base(true)
        {
            this.InitializeComponent();
            // Loaded can fire again when the element re-enters the visual tree, so the handler
            // detaches itself on first run to avoid adding a second drag handler.
            this.Loaded += new RoutedEventHandler(MiniPanel_Loaded);
        }

        private void MiniPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing with a new delegate instance works because delegates compare equal by
            // target and method.
            this.Loaded -= new RoutedEventHandler(MiniPanel_Loaded);
            // The tunnelling preview event reaches this handler before child controls under the
            // overlay can mark the press handled.
            this.busySkin.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(busySkin_PreviewMouseLeftButtonDown);
        }

        private void busySkin_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Any other nesting, or a Grid not directly inside a Window, leaves the press without
            // dragging.
            Grid grid = Parent as Grid;
            if (grid != null)
            {
                Window window = grid.Parent as Window;

                if (window != null)
                {
                    // DragMove requires the left button to be down, which holds here because it
                    // runs from a left button press.
                    window.DragMove();
                }
            }
        }
    }
}
