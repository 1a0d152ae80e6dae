/*
 * A WPF panel for browsing a hierarchy of items to choose an alarm's music. Setting Alarm builds a
 * browse view model from the household, binds it as DataContext and listens for its IsBrowsing
 * event. Each IsBrowsing slides ListsContainer sideways and fades the root button in or out. When
 * the slide finishes, the list is reset and vm.SlideCompleted is called. Mouse-up and the Enter or
 * Right keys browse into the selected item, and Left or Back browse up. InvalidateViewModel
 * detaches the view model and stops any slide that is still running from finishing its work.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Timers;

using Welratra.Controller.Desktop.Utilities;
using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.SCLib;

namespace Welratra.Controller.Desktop.Alarms
{
	public partial class EditAlarmBrowsePanel : UserControl
	{
		/// <summary>
		/// Replaced whenever Alarm changes to a non-null alarm while a household exists, and set to
		/// null by InvalidateViewModel.
		/// </summary>
		private BrowseViewModel vm;
		/// <summary>
		/// Set by InvalidateViewModel and never cleared, so slideOut_Completed does nothing for the
		/// rest of the panel's life.
		/// </summary>
		private bool invalidated;
		
		public EditAlarmBrowsePanel()
		{
			InitializeComponent();
			this.Loaded += new RoutedEventHandler(EditAlarmBrowsePanel_Loaded);
		}
		
		/// <summary>
		/// The border and root button start fully transparent; the fade storyboards in
		/// vm_IsBrowsing later reveal or hide the button.
		/// </summary>
		private void EditAlarmBrowsePanel_Loaded(Object sender, RoutedEventArgs e)
		{
			if (border != null)
			{
				border.Opacity = 0;
			}
			
			if (rootButton != null)
			{
				rootButton.Opacity = 0;
			}
		}

		// Command buttons
		#region Button Command Handlers

		private void BrowseBackCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = CommandSwitchboard.BrowseBackCanExecute(e.Parameter);
			e.Handled = true;
		}

		private void BrowseBackExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			CommandSwitchboard.BrowseBackExecuted(e.Parameter);
			e.Handled = true;
		}

		private void BrowseRootCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = CommandSwitchboard.BrowseRootCanExecute(e.Parameter);
			e.Handled = true;
		}

		private void BrowseRootExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			CommandSwitchboard.BrowseRootExecuted(e.Parameter);
			e.Handled = true;
		}

		#endregion //Button Command Handlers

		/// <summary>
		/// Moving up places BrowseContainerNew one width to the left and animates ListsContainer's
		/// X from 0 to +width over 300 ms (width 400 ends at 400); moving down mirrors this with
		/// +width and -width. The property path needs ListsContainer.RenderTransform to be a
		/// TranslateTransform, which slideOut_Completed restores.
		/// </summary>
		private void vm_IsBrowsing(object sender, EventArgs e)
		{
			double slideDuration = 300;
		
			// The cast throws if IsBrowsing is raised with any other EventArgs type.
			BrowseEventArgs browseArgs = (BrowseEventArgs)e;
			if (BrowseContainer != null )
			{
				if (browseArgs.IsUp)
				{
					BrowseContainerNew.RenderTransform = new TranslateTransform(-BrowseContainer.ActualWidth, 0);
				}
				else
				{
					BrowseContainerNew.RenderTransform = new TranslateTransform(BrowseContainer.ActualWidth, 0);
				}
				BrowseContainerNew.Visibility = Visibility.Visible;

				EasingDoubleKeyFrame startFrame, endFrame;

				CubicEase ease = new CubicEase();
				ease.EasingMode = EasingMode.EaseOut;

				if (browseArgs.IsUp)
				{
					startFrame = new EasingDoubleKeyFrame(0, KeyTime.FromTimeSpan(new TimeSpan(0)));
					endFrame = new EasingDoubleKeyFrame(BrowseContainer.ActualWidth, KeyTime.FromTimeSpan(new TimeSpan(0, 0, 0, 0, (int)slideDuration)));
					startFrame.EasingFunction = ease;
					endFrame.EasingFunction = ease;
				}
				else
				{
					startFrame = new EasingDoubleKeyFrame(0, KeyTime.FromTimeSpan(new TimeSpan(0)));
					endFrame = new EasingDoubleKeyFrame(-1 * BrowseContainer.ActualWidth, KeyTime.FromTimeSpan(new TimeSpan(0, 0, 0, 0, (int)slideDuration)));
					startFrame.EasingFunction = ease;
					endFrame.EasingFunction = ease;
				}
				Storyboard slide = new Storyboard();

				DoubleAnimationUsingKeyFrames slideAnimation = new DoubleAnimationUsingKeyFrames();
				slideAnimation.KeyFrames.Add(startFrame);
				slideAnimation.KeyFrames.Add(endFrame);

				Storyboard.SetTarget(slideAnimation, ListsContainer);
				Storyboard.SetTargetProperty(slideAnimation, new PropertyPath("(UIElement.RenderTransform).(TranslateTransform.X)"));
				slide.Children.Add(slideAnimation);
				slide.Completed += new EventHandler(slideOut_Completed);
				slide.Begin();
			}

			// The root button fades out on reaching the root (level 0) and fades in only on the
			// first step down from it (level 1, not IsUp); deeper moves leave it unchanged.
			if (vm != null)
			{
				Storyboard fadeIn = this.Resources["StoryboardButtonFadeIn"] as Storyboard;
				Storyboard fadeOut = this.Resources["StoryboardButtonFadeOut"] as Storyboard;

				if (fadeIn != null && fadeOut != null)
				{
					if (vm.LevelsFromRoot == 0)
					{
						fadeOut.Begin();
					}
					else if (vm.LevelsFromRoot == 1 && !browseArgs.IsUp)
					{
						fadeIn.Begin();
					}
				}
			}
		}

		/// <summary>
		/// The transform is put back to X = 0 so the next slide starts from the origin. The
		/// selection is then cleared, so the list shows nothing selected after the move.
		/// </summary>
		private void slideOut_Completed(Object sender, EventArgs e)
		{
			if (!invalidated)
			{
				if (itemsList != null)
				{
					ListsContainer.RenderTransform = new TranslateTransform(0, 0);
					BrowseContainerNew.Visibility = Visibility.Hidden;
				}
				if (vm != null)
				{
					vm.SlideCompleted();
				}
				if (itemsList != null)
				{
					itemsList.SelectedIndex = -1;
				}
			}
		}

		public SCIAlarmMusic AlarmMusic
		{
			get
			{
				if (vm == null)
					return null;

				return vm.AlarmMusic;
			}
		}

		/// <summary>
		/// Unsubscribes before invalidating, so the discarded view model can no longer drive this
		/// panel's animations.
		/// </summary>
		public void InvalidateViewModel()
		{
			invalidated = true;
			if (vm != null)
			{
				vm.IsBrowsing -= new EventHandler(vm_IsBrowsing);
				vm.Invalidate();
				vm = null;
			}
		}

		public event EventHandler SelectionChanged;

		/// <summary>
		/// Copies the list's selection onto each BrowseItemWrapper's IsSelected flag before raising
		/// SelectionChanged.
		/// </summary>
		private void itemsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			foreach (Object o in e.RemovedItems)
			{
				if (o is BrowseItemWrapper)
				{
					(o as BrowseItemWrapper).IsSelected = false;
				}
			}
			foreach (Object o in e.AddedItems)
			{
				if (o is BrowseItemWrapper)
				{
					(o as BrowseItemWrapper).IsSelected = true;
				}
			}

			if (SelectionChanged != null)
				SelectionChanged(this, new EventArgs());
		}

		private SCIAlarm alarm;
		public SCIAlarm Alarm
		{
			get
			{
				return alarm;
			}
			// A null alarm only detaches the handler; vm and DataContext keep their previous
			// values.
			set
			{
				if (alarm != value)
				{
					alarm = value;
					if (vm != null)
					{
						vm.IsBrowsing -= new EventHandler(vm_IsBrowsing);
					}

					// Either the listener root or its household may be missing, and in that case
					// no view model is built.
					HouseholdViewModel household = Listener.Singleton.Root != null ? Listener.Singleton.Root.Household : null;
					if ((alarm != null) && (household != null))
					{
						vm = household.CreateAlarmBrowseViewModel(alarm);
						vm.IsBrowsing += new EventHandler(vm_IsBrowsing);
						this.DataContext = vm;
					}
				}
			}
		}

		/// <summary>
		/// KeyboardSelection is set before Browse, which tells the view model which item to open.
		/// </summary>
		private void itemsList_PreviewMouseUp(object sender, MouseButtonEventArgs e)
		{
			if (itemsList.SelectedItem != null)
			{
				BrowseItemCollection browseItems = itemsList.ItemsSource as BrowseItemCollection;
				if (browseItems != null)
				{
					browseItems.KeyboardSelection = itemsList.SelectedIndex;
					vm.Browse();
				}
			}
		}

		public event EventHandler ItemDoubleClicked;
		private void itemsList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (ItemDoubleClicked != null)
				ItemDoubleClicked(this, new EventArgs());
		}

		/// <summary>
		/// Keys are acted on only while focus is inside ListsContainer. A key is marked handled
		/// even when the view model refuses to browse, so the list does not also act on it.
		/// </summary>
		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			if (ListsContainer.IsKeyboardFocusWithin)
			{
				if ((e.Key == Key.Enter) || (e.Key == Key.Return))
				{
					if (itemsList.SelectedItem != null)
					{
						BrowseItemCollection browseItems = itemsList.ItemsSource as BrowseItemCollection;
						if (browseItems != null)
						{
							browseItems.KeyboardSelection = itemsList.SelectedIndex;
							if (vm.CanBrowse)
								vm.Browse();
							e.Handled = true;
						}
					}
				}
				else if ((e.Key == Key.Left) || (e.Key == Key.Back))
				{
					if (vm.CanBrowseBack)
						vm.BrowseBack();
					e.Handled = true;
				}
				else if ((e.Key == Key.Right) && (itemsList.SelectedItem != null) && (
					(itemsList.SelectedItem is BrowseItemWrapper) && ((BrowseItemWrapper)itemsList.SelectedItem).CanBrowse))
				{
					BrowseItemCollection browseItems = itemsList.ItemsSource as BrowseItemCollection;
					if (browseItems != null)
					{
						browseItems.KeyboardSelection = itemsList.SelectedIndex;
						if (vm.CanBrowse)
							vm.Browse();
						e.Handled = true;
					}
				}
			}

			// The base method is called in every case, including when the key was already handled
			// above.
			base.OnPreviewKeyDown(e);
		}
	}

}
