/*
 * Runs a mini panel that switches between a 256 by 256 and a 512 by 512 layout through
 * IsLargeSize. Each switch shows the matching background and mask and collapses the others.
 * Pressing the left button on the busy skin drags the host window. Changes to IsLargeSize go from
 * a static metadata callback to the instance method. The drag handler is hooked on the first
 * Loaded, after which Loaded is unsubscribed. Busy holds a BusyViewModel for bindings and defaults
 * to null.
 */
using System.Windows;
using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;
using System.Windows.Input;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.NowPlaying
{
    public partial class MiniPanel : PanelUserControl, IBusyUser, IListenerUser
    {
        #region Dependency Properties

        /// <summary>
        /// Marked to be ignored by localization.
        /// </summary>
        [System.Windows.Localizability(LocalizationCategory.Ignore)]
        public BusyViewModel Busy
        {
            get { return (BusyViewModel)GetValue(BusyProperty); }
            set { this.SetValue(BusyProperty, value); }
        }

        public static readonly DependencyProperty BusyProperty =
            DependencyProperty.Register("Busy", typeof(BusyViewModel), typeof(MiniPanel), new UIPropertyMetadata(null));

        public bool IsLargeSize
        {
            get { return this.SafeGetValue<bool>(IsLargeSizeProperty); }
            set { this.SetValue(IsLargeSizeProperty, value); }
        }

        /// <summary>
        /// Defaults to false. The default never fires the callback, so OnIsLargeSizeChanged runs
        /// only when the value actually changes.
        /// </summary>
        public static readonly DependencyProperty IsLargeSizeProperty =
            DependencyProperty.Register("IsLargeSize", typeof(bool), typeof(MiniPanel), new UIPropertyMetadata(false, OnIsLargeSizeChanged));

        #endregion

        public MiniPanel() : base(true)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(MiniPanel_Loaded);
        }

        private void MiniPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing first means the drag handler is attached only on the first load, so
            // later reloads do not add it again.
            Loaded -= MiniPanel_Loaded;

            busySkin.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(busySkin_PreviewMouseLeftButtonDown);
        }

        /// <summary>
        /// Static callback required by the property metadata; it forwards to the instance only when
        /// d is a MiniPanel.
        /// </summary>
        private static void OnIsLargeSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MiniPanel miniPanel = d as MiniPanel;
            if (miniPanel != null)
            {
                miniPanel.IsLargeSizeChanged();
            }
        }

        /// <summary>
        /// Size and visibilities are set together, so exactly one background and one mask are
        /// visible for each size.
        /// </summary>
        private void IsLargeSizeChanged()
        {
            if (this.IsLargeSize) //Hide the 256x256 version, show the 512x512 version
            {
                Height = 512;
                Width = 512;
                smallBackground.Visibility = Visibility.Collapsed;
                smallMiniMask.Visibility = Visibility.Collapsed;
                largeBackground.Visibility = Visibility.Visible;
                largeMiniMask.Visibility = Visibility.Visible;
            }
            else //Vice versa for showing/hiding the 512x512.
            {
                Height = 256;
                Width = 256;
                smallBackground.Visibility = Visibility.Visible;
                smallMiniMask.Visibility = Visibility.Visible;
                largeBackground.Visibility = Visibility.Collapsed;
                largeMiniMask.Visibility = Visibility.Collapsed;
            }
        }

        private void busySkin_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The window is reached only when the panel's parent is a Grid whose parent is a
            // Window; in any other tree the press does nothing. DragMove is called while the left
            // button is down, which it requires.
            Grid bounds = this.Parent as Grid;
            if (bounds != null)
            {
                Window window = bounds.Parent as Window;
                if (window != null)
                {
                    window.DragMove();
                }
            }
        }
    }
}
