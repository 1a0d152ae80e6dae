/*
 * Shows the current zone group's now-playing state and lets the user act on it. When the usable
 * household changes, the panel binds its DataContext to that household's current zone group view
 * model and starts or stops marquee scrolling for four metadata elements, which are registered
 * once on first load. Clicking the album art toggles the mini-player through a routed command.
 * Dropping valid drag data starts playback on the current group, while the drag adorner follows
 * the pointer and the background switches between a highlighted image and the normal one. Covered
 * and Uncovered bubbling events are raised when a caller reports that the queue is covering or
 * uncovering the panel.
 */
using System.Windows;
using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Media;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.NowPlaying
{
	/// <summary>
	/// Interaction logic for NowPlayingPanel.xaml
	/// </summary>
	public partial class NowPlayingPanel : PanelUserControl
	{
		/// <summary>
		/// Shared by the load, household-change and resize handlers: elements are added once in
		/// Loaded, and scrolling is started or stopped separately from that.
		/// </summary>
		private MarqueeManager marqueeManager = new MarqueeManager();

		/// <summary>
		/// Bubbling event raised by QueueIsCovering, so ancestors can listen for it without holding
		/// a reference to the panel.
		/// </summary>
		public static readonly RoutedEvent CoveredEvent =
			EventManager.RegisterRoutedEvent("Covered", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(NowPlayingPanel));
		public event RoutedEventHandler Covered
		{
			add { AddHandler(CoveredEvent, value); }
			remove { RemoveHandler(CoveredEvent, value); }
		}
		
		public static readonly RoutedEvent UncoveredEvent =
			EventManager.RegisterRoutedEvent("Uncovered", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(NowPlayingPanel));
		public event RoutedEventHandler Uncovered
		{
			add { AddHandler(UncoveredEvent, value); }
			remove { RemoveHandler(UncoveredEvent, value); }
		}
		
		public NowPlayingPanel()
		{
			InitializeComponent();

			this.Loaded += NowPlayingPanel_Loaded;
			albumArtButton.Click += new RoutedEventHandler(albumArtButton_Click);
			albumArtButton.MouseDoubleClick += new MouseButtonEventHandler(albumArtButton_MouseDoubleClick);
		}
		
		// The only purpose of this handler is to prevent the double-click event from falling
		// through to the Button.Click handler for the album art button, thus toggling mini-player twice
		void albumArtButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;  
		}

		void albumArtButton_Click(object sender, RoutedEventArgs e)
		{
			// CanExecute is checked first so the toggle runs only when the command is available
			// with this panel as the target.
			if (Commands.ToggleMiniPlayer.CanExecute(null, this))
				Commands.ToggleMiniPlayer.Execute(null, this);
		}

		protected override void OnUsableHouseholdChanged(HouseholdViewModel newValue)
		{
			// Don't forget to call base when overriding or the event won't be raised
			base.OnUsableHouseholdChanged(newValue);

			if (newValue != null)
			{
				// The nowplaying icon is resolved relative to the zonegroupviewmodel, so
				// make the panel the resource finder
				newValue.CurrentZoneGroupViewModel.ResourceFinder = this;
				// The DataContext is the zone group view model, not the household, so bindings in
				// the XAML resolve against the group.
				this.DataContext = newValue.CurrentZoneGroupViewModel;
				marqueeManager.StartScrolling();
			}
			else
			{
				this.DataContext = null;
				marqueeManager.StopScrolling();
			}
		}
        
		void NowPlayingPanel_Loaded(object sender, RoutedEventArgs e)
		{
			// Unsubscribing on the first run means the four metadata elements are added only once,
			// even if Loaded fires again.
			this.Loaded -= NowPlayingPanel_Loaded;
			marqueeManager.Add(metadata1);
			marqueeManager.Add(metadata2);
			marqueeManager.Add(metadata3);
			marqueeManager.Add(metadata4);
		}

		private void NowPlayingPanel_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Stopping and then starting restarts scrolling on every size change, whether or not a
			// household is currently bound.
			marqueeManager.StopScrolling();
			marqueeManager.StartScrolling();
		}
		
		private void sleepTimerButton_Click(object sender, RoutedEventArgs e)
		{
			// Sets the sleep timer of the current group to the time chosen in the list.
			NowPlayingViewModel nowPlaying = this.DataContext as NowPlayingViewModel;
			// The as-cast yields null when the context is null or is another type, and the click
			// then does nothing.
			if (nowPlaying != null)
			{
				nowPlaying.SleepTimer.Commit();
			}
		}

		/// <summary>
		/// Only NowPlayingButtonItem parameters enable the command, and marking the query handled
		/// stops it from routing further up the tree.
		/// </summary>
		private void NowPlayingButtonCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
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
        
		/// <summary>
		/// Dispatches on the parameter's runtime type. A RatingItem performs its action if it has
		/// one, and a TVEqualizationItem is toggled. Any other parameter is ignored but is still
		/// marked handled.
		/// </summary>
		private void NowPlayingButtonExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			e.Handled = true;

			RatingItem ratingItem = e.Parameter as RatingItem;
			if (ratingItem != null)
			{
				SCIActionContext action = ratingItem.GetAction();
				if (action != null)
				   action.perform();
			}
			else
			{
				TVEqualizationItem tvEqualizationItem = e.Parameter as TVEqualizationItem;
				if (tvEqualizationItem != null)
					tvEqualizationItem.Toggle();
			}
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			UIElement mainWindow = Application.Current.MainWindow.Content as UIElement;
			DragDropAdorner adorner = null;
			// Only the first adorner on the main window's content is considered, and it is used
			// only if it is a DragDropAdorner.
			Adorner[] adorners = AdornerLayer.GetAdornerLayer(mainWindow).GetAdorners(mainWindow);
			if (adorners != null && adorners.Length > 0 && adorners[0] != null)
			{
				adorner = adorners[0] as DragDropAdorner;
			}

			// The position is taken relative to the main window content, so it shares a coordinate
			// space with that content's adorner layer.
			System.Windows.Point point = e.GetPosition(mainWindow);
			if (adorner != null)
			{
				adorner.HorizontalOffset = point.X;
				adorner.VerticalOffset = point.Y;
			}
			
			e.Handled = true;
			
			base.OnDragOver(e);
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			DragDropDataHolder dragData = e.Data.GetData(typeof(DragDropDataHolder)) as DragDropDataHolder;

			if (dragData != null)
			{
				UIElement mainWindow = Application.Current.MainWindow.Content as UIElement;
				DragDropAdorner adorner = null;
				Adorner[] adorners = AdornerLayer.GetAdornerLayer(mainWindow).GetAdorners(mainWindow);
				if (adorners != null && adorners.Length > 0 && adorners[0] != null)
				{
					adorner = adorners[0] as DragDropAdorner;
				}

				// A valid zone item enables the adorner and highlights the background. Any other
				// drag data disables the adorner, unless it is already disabled.
				if (dragData.IsValidZoneItem)
				{
					if (adorner != null)
						adorner.Enable();
					var background = backgroundGradient.Background as ImageBrush;
					if (background != null)
					{
						// If the resource is missing or is not a BitmapImage, the image source
						// becomes null.
						background.ImageSource = TryFindResource("np_back_highlight") as System.Windows.Media.Imaging.BitmapImage;
					}
				}
				else if (adorner != null && !adorner.Disabled)
				{
					adorner.Disable();
				}
			}
			
			base.OnDragEnter(e);
		}

		protected override void OnDragLeave(DragEventArgs e)
		{
			// Restores the normal background on every leave, whatever data is being dragged.
			var background = backgroundGradient.Background as ImageBrush;
			if (background != null)
			{
				background.ImageSource = TryFindResource("np_back") as System.Windows.Media.Imaging.BitmapImage;
			}
			
			base.OnDragLeave(e);
		}
		
		protected override void OnDrop(DragEventArgs e)
		{
			DragDropDataHolder dragData = e.Data.GetData(typeof(DragDropDataHolder)) as DragDropDataHolder;

			if (dragData != null && dragData.IsValidZoneItem)
			{
				if (UsableHousehold != null && UsableHousehold.CurrentZoneGroupViewModel != null)
				{
					// The equality test requires Shift alone, so Shift+Ctrl falls through to the
					// play-now path. With Shift only and an end-of-queue descriptor present, that
					// descriptor is played instead.
					if (Keyboard.Modifiers == ModifierKeys.Shift && dragData.AddToQueueEndDescriptor != null)
					{
						UsableHousehold.CurrentZoneGroupViewModel.PlayNow(dragData.AddToQueueEndDescriptor);
					}
					else if (dragData.PlayNowDescriptor != null)
					{
						UsableHousehold.CurrentZoneGroupViewModel.PlayNow(dragData.PlayNowDescriptor);
					}
				}
				
				// The event is handled whenever the data is a valid zone item, even when there is
				// no household and nothing was played.
				e.Handled = true;
			}

			base.OnDrop(e);
		}

		public void QueueIsCovering()
		{
			this.RaiseEvent(new RoutedEventArgs(NowPlayingPanel.CoveredEvent));
		}
		public void QueueIsUncovering()
		{
			this.RaiseEvent(new RoutedEventArgs(NowPlayingPanel.UncoveredEvent));
		}
	}
}
