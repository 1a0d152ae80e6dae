/*
 * Drives the now-playing panel. It binds to the current zone group of whichever household is
 * usable, scrolls four metadata fields through a shared MarqueeManager, and turns album-art clicks
 * into the mini-player toggle command. The drag-and-drop overrides move and enable the main
 * window's drag adorner, highlight the panel background while a playable item hovers, and on drop
 * pass the item's descriptor to the zone group's PlayNow. The metadata fields join the marquee
 * once, on the first Loaded, while household changes and resizes start or restart scrolling.
 * Routed command handlers act on rating and TV equalization items, and two bubbling events report
 * the queue covering or uncovering the panel.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Effects;

using System.Windows.Automation;
using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;

using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.NowPlaying
{
    public partial class NowPlayingPanel : PanelUserControl
    {
        /// <summary>
        /// Shared by the household, load and resize handlers: fields are added once in the Loaded
        /// handler, and scrolling is started, stopped or restarted elsewhere.
        /// </summary>
        MarqueeManager marqueeManager = new MarqueeManager();

        public NowPlayingPanel()
            : base()
        {
            InitializeComponent();
            // Loaded can fire more than once for a control that is removed and added again, which
            // is why the handler detaches itself.
            Loaded += new RoutedEventHandler(NowPlayingPanel_Loaded);
            
            albumArtButton.Click += new RoutedEventHandler(albumArtButton_Click);
            albumArtButton.MouseDoubleClick += new MouseButtonEventHandler(albumArtButton_MouseDoubleClick);
        }

        /// <summary>
        /// Marks the double-click handled so it is not acted on further up the tree; single clicks
        /// go through the Click handler.
        /// </summary>
        void albumArtButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        void albumArtButton_Click(object sender, RoutedEventArgs e)
        {
            // CanExecute is checked with this panel as the target, so the routed command runs only
            // when some handler accepts it; otherwise the click does nothing.
            if (Commands.ToggleMiniPlayer.CanExecute(null, this))
                Commands.ToggleMiniPlayer.Execute(null, this);
        }

        protected override void OnUsableHouseholdChanged(HouseholdViewModel newValue)
        {
            base.OnUsableHouseholdChanged(newValue);

            if (newValue != null)
            {
                // ResourceFinder is set to this panel before the view model becomes the
                // DataContext.
                newValue.CurrentZoneGroupViewModel.ResourceFinder = this;
                DataContext = newValue.CurrentZoneGroupViewModel;
                marqueeManager.StartScrolling();
            }
            else
            {
                // With no usable household the bindings are cleared and scrolling stops.
                DataContext = null;
                marqueeManager.StopScrolling();
            }
        }

        private void NowPlayingPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Detaching first keeps a later Loaded from adding the same four fields again.
            // Removing a freshly built delegate works because delegate equality compares target
            // and method.
            Loaded -= new RoutedEventHandler(NowPlayingPanel_Loaded);

            marqueeManager.Add(metadata1);
            marqueeManager.Add(metadata2);
            marqueeManager.Add(metadata3);
            marqueeManager.Add(metadata4);
        }

        private void NowPlayingPanel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Stop followed by start restarts scrolling after every size change, even when no
            // household is set.
            marqueeManager.StopScrolling();
            marqueeManager.StartScrolling();
        }

        private void NowPlayingButtonCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Only NowPlayingButtonItem parameters enable the command; anything else, including
            // null, disables it. Handled is set either way, so no outer binding is asked.
            if (e.Parameter is NowPlayingButtonItem)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
            e.Handled = true;
        }
        private void NowPlayingButtonExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;  // we handle this.

            // A RatingItem runs the action it returns, if any; otherwise a TVEqualizationItem is
            // toggled. Any other parameter does nothing, yet the event is still handled.
            RatingItem ratingItem = e.Parameter as RatingItem;
            if (ratingItem != null)
            {
                SCIActionContext action = ratingItem.GetAction();
                if (action != null)
                {
                    action.perform();
                }
            }
            else
            {
                TVEqualizationItem tveqItem = e.Parameter as TVEqualizationItem;
                if (tveqItem != null)
                {
                    tveqItem.Toggle();
                }
            }
        }

        /// <summary>
        /// Keeps the drag adorner under the cursor by setting its offsets to the cursor position
        /// relative to the main window content. For example, a cursor at (120, 40) there gives
        /// HorizontalOffset 120 and VerticalOffset 40.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            // update adorner here
            UIElement mainwindowContent = Application.Current.MainWindow.Content as UIElement;
            DragDropAdorner adorner = null;
            
            Adorner[] adorners = AdornerLayer.GetAdornerLayer(mainwindowContent).GetAdorners(mainwindowContent);
            // Only index 0 is examined. If the first adorner is some other type, the cast gives
            // null and no offset moves.
            if (adorners != null && adorners.Length > 0 && adorners[0] != null)
            {
                adorner = adorners[0] as DragDropAdorner;
            }

            Point relPt = e.GetPosition(mainwindowContent);

            if (adorner != null)
            {
                adorner.HorizontalOffset = relPt.X;
                adorner.VerticalOffset = relPt.Y;
            }
            
            // Handled is set before the base call, so this panel's drag-over handling ends the
            // bubbling of this event.
            e.Handled = true;
            base.OnDragOver(e);
        }

        /// <summary>
        /// Reacts only to drags carrying a DragDropDataHolder; other data just falls through to the
        /// base call.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            // gets the dragdrop item
            DragDropDataHolder dragDropData = e.Data.GetData(typeof(DragDropDataHolder)) as DragDropDataHolder;
            if (dragDropData != null)
            {
                // gets the dragdrop adorner from adorner layer
                UIElement mainwindowContent = Application.Current.MainWindow.Content as UIElement;
                DragDropAdorner adorner = null;
            
                Adorner[] adorners = AdornerLayer.GetAdornerLayer(mainwindowContent).GetAdorners(mainwindowContent);
                if (adorners != null && adorners.Length > 0 && adorners[0] != null)
                {
                    adorner = adorners[0] as DragDropAdorner;
                }
                // if is valid, enable the adorner
                if (dragDropData.IsValidZoneItem)
                {
                    if (adorner != null)
                    {
                        adorner.Enable();
                    }
                    // The highlight image replaces the source of the existing ImageBrush, and a
                    // background that is not an ImageBrush is left as it is. OnDragLeave puts
                    // np_back back.
                    ImageBrush imageBrush = backgroundGradient.Background as ImageBrush;
                    if (imageBrush != null)
                    {
                        imageBrush.ImageSource = TryFindResource("np_back_highlight") as System.Windows.Media.Imaging.BitmapImage;
                    }
                }
                // otherwise disable
                else if(adorner != null && !adorner.Disabled)
                {
                    // For an invalid item the adorner is disabled, skipped when it is already
                    // disabled; the background is not changed in this case.
                    adorner.Disable();
                }
            }
            
            base.OnDragEnter(e);
        }

        /// <summary>
        /// Restores np_back on any drag leave, whether or not the drag had highlighted the panel.
        /// </summary>
        protected override void OnDragLeave(DragEventArgs e)
        {
            // when drag and drop mouse leave the panel, we have to reset the backgroung
            ImageBrush imageBrush = backgroundGradient.Background as ImageBrush;
            if (imageBrush != null)
            {
                imageBrush.ImageSource = TryFindResource("np_back") as System.Windows.Media.Imaging.BitmapImage;
            }
            base.OnDragLeave(e);
        }

        protected override void OnDrop(DragEventArgs e)
        {
            // here when we drop the thing, we play it.
            DragDropDataHolder dragDropData = e.Data.GetData(typeof(DragDropDataHolder)) as DragDropDataHolder;
            // Invalid items, and drags without a DragDropDataHolder, go to the base call
            // unhandled.
            if (dragDropData != null && dragDropData.IsValidZoneItem)
            {
                if (UsableHousehold != null
                    && UsableHousehold.CurrentZoneGroupViewModel != null)
                {
                    // Modifiers must equal Shift alone, so Shift+Ctrl counts as no Shift. With
                    // Shift but no AddToQueueEndDescriptor the PlayNowDescriptor is used instead,
                    // and if that is also null nothing plays.
                    if (Keyboard.Modifiers == ModifierKeys.Shift
                        && dragDropData.AddToQueueEndDescriptor != null)
                    {
                        UsableHousehold.CurrentZoneGroupViewModel.PlayNow(dragDropData.AddToQueueEndDescriptor);
                    }
                    else if (dragDropData.PlayNowDescriptor != null)
                    {
                        UsableHousehold.CurrentZoneGroupViewModel.PlayNow(dragDropData.PlayNowDescriptor);
                    }
                }
                // The drop is marked handled for any valid item, even when no household or zone
                // group was there to play it.
                e.Handled = true;
            }
            base.OnDrop(e);
        }
        #region Covered / uncovered events

        /// <summary>
        /// These two methods raise the bubbling Covered and Uncovered events from this panel so
        /// ancestors can react when the queue covers or uncovers it; the panel adds no handler of
        /// its own.
        /// </summary>
        public void QueueIsCovering()
        {
            RaiseEvent(new RoutedEventArgs(CoveredEvent));
        }

        public void QueueIsUncovering()
        {
            RaiseEvent(new RoutedEventArgs(UncoveredEvent));
        }

        /// <summary>
        /// Bubble routing lets any element above the panel subscribe, and the CLR event wraps
        /// AddHandler and RemoveHandler on the same routed event.
        /// </summary>
        public static readonly RoutedEvent CoveredEvent = EventManager.RegisterRoutedEvent("Covered", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(NowPlayingPanel));
        public event RoutedEventHandler Covered
        {
            add { AddHandler(CoveredEvent, value); }
            remove { RemoveHandler(CoveredEvent, value); }
        }

        public static readonly RoutedEvent UncoveredEvent = EventManager.RegisterRoutedEvent("Uncovered", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(NowPlayingPanel));
        public event RoutedEventHandler Uncovered
        {
            add { AddHandler(UncoveredEvent, value); }
            remove { RemoveHandler(UncoveredEvent, value); }
        }

        #endregion
    }
}
