/*
 * Hosts a modal window that steps one wizard view model at a time through back, next and cancel,
 * and lets further wizards be nested on top of it. ShowWizard either creates the window and shows
 * it as a dialog or, when the static OpenWizardWindow is already set, runs the new wizard and
 * pushes it over the current one. As wizards complete, PopWizard unwinds the stack and resumes
 * each parent with its child's last page. Completion and notification events are rewired each time
 * the Wizard dependency property changes. A close request is turned into MoveNext, a cancel of the
 * whole stack, or a refusal, and the window reports its opening and closing to the listener's busy
 * tracker.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Security.Policy;
using System.Windows.Data;
using System.Windows.Media;

using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.Utilities;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard;
using Welratra.Controller.Desktop.Actions;
using AutomationProperties = System.Windows.Automation.AutomationProperties;
using HouseholdState = Welratra.Controller.Desktop.SCLib.ViewModel.HouseholdState;

namespace Welratra.Controller.Desktop.Wizard
{
	/// <summary>
	/// Interaction logic for WizardWindow.xaml
	/// </summary>
	public partial class WizardWindow : Window, IModalAbortListener, IActionUser, IListenerUser
	{
		/// <summary>
		/// The Wizard dependency property
		/// </summary>
		public static readonly DependencyProperty WizardProperty =
			DependencyProperty.Register(
				"Wizard",
				typeof(IWizardViewModel),
				typeof(WizardWindow),
                new UIPropertyMetadata(new PropertyChangedCallback(WizardWindow.OnWizardChanged))
				);

		/// <summary>
		/// Set only when the last wizard has completed and nothing is left on the stack; OnClosing
		/// then lets the close go through.
		/// </summary>
		private bool isWizardComplete = false;
		/// <summary>
		/// Set when the user cancels; each parent that is resumed after a child completes is then
		/// cancelled as well, so the whole stack unwinds.
		/// </summary>
		private bool cancelAllWizards = false;
		/// <summary>
		/// Parents of the current wizard, with the immediate parent on top; the current wizard
		/// itself is never on the stack.
		/// </summary>
		private Stack<IWizardViewModel> wizardStack = new Stack<IWizardViewModel>();
    	
		/// <summary>
		/// The wizard whose events are subscribed, kept apart from the Wizard property so the old
		/// one can still be unsubscribed after the property has changed.
		/// </summary>
		private IWizardViewModel currentWizard;

		private ActionViewModel action;

		/// <summary>
		/// Creates a new wizard window
		/// </summary>
		public WizardWindow()
		{
			// Registers this window as the one that ShowWizard pushes nested wizards onto; CleanUp
			// clears it when the window closes.
			this.InitializeComponent();

			// Focus handlers are wired on Loaded, once the named buttons are available.
			this.Loaded += WizardWindow_Loaded;

			OpenWizardWindow = this;
		}

		public void CleanUp()
		{
			OpenWizardWindow = null;
		}

		/// <summary>
		/// Written back as the automation name of a ListViewItem when it loses focus.
		/// </summary>
		private string oldAutomationName = string.Empty;

		private void WizardWindow_Loaded(object sender, RoutedEventArgs e)
		{
			// Unsubscribes at once so the handlers are attached only on the first load.
			this.Loaded -= WizardWindow_Loaded;
			if (this.cancelButton != null && this.nextButton != null && this.backButton != null)
			{
				cancelButton.GotKeyboardFocus += FocusChanged;
				cancelButton.LostKeyboardFocus += FocusChanged;
				nextButton.GotKeyboardFocus += FocusChanged;
				nextButton.LostKeyboardFocus += FocusChanged;
				backButton.GotKeyboardFocus += FocusChanged;
				backButton.LostKeyboardFocus += FocusChanged;
			}
		}

		/// <summary>
		/// Keeps Enter bound to the focused button: cancel or back becomes the default when it has
		/// focus, and next is the default in every other case, including focus inside the page.
		/// </summary>
		private void FocusChanged(object sender, KeyboardFocusChangedEventArgs e)
		{
			if (this.cancelButton != null && this.nextButton != null && this.backButton != null)
			{
				IInputElement focusedElement = Keyboard.FocusedElement;
				if (focusedElement == cancelButton)
				{
					this.cancelButton.IsDefault = true;
					this.nextButton.IsDefault = false;
					this.backButton.IsDefault = false;
				}
				else if (focusedElement == backButton)
				{
					this.cancelButton.IsDefault = false;
					this.nextButton.IsDefault = false;
					this.backButton.IsDefault = true;
				}
				else
				{
					this.nextButton.IsDefault = true;
					this.cancelButton.IsDefault = false;
					this.backButton.IsDefault = false;
				}
			}
		}

		/// <summary>
		/// Called when the source is initialized
		/// </summary>
		protected override void OnSourceInitialized(EventArgs e)
		{
			base.OnSourceInitialized(e);

			// The busy tracker is told only when both the root and its Busy object exist; OnClosed
			// makes the matching call.
			if (Listener.Singleton.Root != null && Listener.Singleton.Root.Busy != null)
			{
				Listener.Singleton.Root.Busy.ModalDialogOpened(this);
			}
		}

        [System.Diagnostics.Contracts.ContractVerification(false)]
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Three outcomes. If the outermost wizard is done and successful with an empty stack,
			// the close is cancelled and MoveNext is called, so the wizard's own final step runs
			// instead of the window just closing.
			IWizardViewModel wizard = this.Wizard;
			if (wizard != null && wizard.IsStateDone && wizard.FinishedSuccessfully && wizardStack.Count == 0)
			{
				e.Cancel = true;
				this.Wizard.MoveNext();
			}
			else if (cancelButton.IsEnabled || isWizardComplete)
			{
				if (!isWizardComplete && this.Wizard != null)
				{
					e.Cancel = true;
					cancelAllWizards = true;
					
					this.Wizard.Cancel();
				}
				else
				{
					base.OnClosing(e);
				}
			}
			else
			{
				// Cancel is disabled and the wizard is not complete, so a close from the title bar
				// is refused.
				e.Cancel = true;
			}
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

			// Clearing the static reference makes the next ShowWizard create a fresh window
			// instead of nesting into this closed one.
			CleanUp();

			if (Listener.Singleton.Root != null && Listener.Singleton.Root.Busy != null)
			{
				Listener.Singleton.Root.Busy.ModalDialogClosed();
			}
		}

		/// <summary>
		/// Gets or sets the Wizard property
		/// </summary>
		[Localizability(LocalizationCategory.Ignore)]
		public IWizardViewModel Wizard
		{
			get
			{
				return (IWizardViewModel)GetValue(WizardWindow.WizardProperty);
			}
			set
			{
				SetValue(WizardWindow.WizardProperty, value);
			}
		}

		/// <summary>
		/// Called when wizard dependency property has been changed.
		/// </summary>
		/// <param name="o"></param>
		/// <param name="e"></param>
		private static void OnWizardChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			// The static callback only forwards to the instance that owns the property.
			var wizardWindow = o as WizardWindow;
			if (wizardWindow != null)
				wizardWindow.WizardChanged();
		}

		/// <summary>
		/// Called when wizardview has been changed.
		/// </summary>
		protected void WizardChanged()
		{
			//Remove event handler for the old wizard
			if (currentWizard != null)
			{
				// Removing with new delegate instances works because delegates compare equal by
				// target and method.
				currentWizard.Completed -= new EventHandler(currentWizard_Completed);
				currentWizard.NotificationOccurred -= new EventHandler(currentWizard_NotificationOccurred);
			}

			//Update current reference
			currentWizard = this.Wizard;

			//Add event handler to the new wizard
			if (currentWizard != null)
			{
				currentWizard.Completed += new EventHandler(currentWizard_Completed);
				currentWizard.NotificationOccurred += new EventHandler(currentWizard_NotificationOccurred);
			}
		}

		[System.Diagnostics.Contracts.ContractInvariantMethod]
		private void ContractInvariants()
		{
		}	

		private void PushWizard(IWizardViewModel wizardViewModel)
		{
			// The current Wizard goes onto the stack and the new one replaces it, inheriting
			// CancelIsExit; this needs a non-null Wizard. Setting Wizard moves the event
			// subscriptions through WizardChanged.
			wizardStack.Push(Wizard);
			
			wizardViewModel.CancelIsExit = this.Wizard.CancelIsExit;
			this.Wizard = wizardViewModel;
		}

		private bool PopWizard()
		{
			// Pops as long as the wizard now shown has completed. For example, if a child and its
			// parent have both completed, both are removed in one call. When the stack runs out,
			// Wizard becomes null and false is returned.
			while (this.Wizard != null && this.Wizard.IsCompleted)
			{
				if (wizardStack.Count > 0)
				{
					IWizardViewModel oldWizard = this.Wizard;
					this.Wizard = wizardStack.Pop();
					this.Wizard.ResumeFromNestedWizard(oldWizard.CurrentPage);
				}
				else
				{
					this.Wizard = null;
				}
			}

			return this.Wizard != null;
		}

		void currentWizard_Completed(object sender, EventArgs e)
		{
			var wizard = sender as IWizardViewModel;
			if (wizard != null)
			{
				// Takes the result of the wizard that just completed and detaches it from this
				// window as resource finder.
				FinishedSuccessfully = wizard.FinishedSuccessfully;
				wizard.ResourceFinder = null;
			}

			// An empty stack ends the session and closes the window; otherwise a parent is now
			// current.
			if (PopWizard() == false)
			{
				isWizardComplete = true;

				Close();
			}
			else
			{
				//This allows, for example, the music source setup wizard to be nested in a zone grouping setup wizard
				if (cancelAllWizards && this.Wizard.Cancel() == false)
				{
					cancelAllWizards = false;
					LogManager.Logger.LogWarning(m => m("Unable to cancel wizard while attempting to cancel all wizards in the stack: {0}, {1}", this.Wizard.GetType(), this.Wizard.CurrentPage.GetType()));
				}
			}
		}

		void currentWizard_NotificationOccurred(object sender, EventArgs e)
		{
			// Shows the current notification modally, then advances the wizard only if the
			// notification asks for it.
			MessageWindow.Show(this, this.Wizard.CurrentNotification.Text, this.Title, this.Wizard.CurrentNotification.Heading, this.Wizard.CurrentNotification.Button, this.Wizard.CurrentNotification.Image);

			if (this.Wizard.CurrentNotification.MoveNext)
			{
				this.Wizard.MoveNext();
			}
		}

		/// <summary>
		/// On a transfer of the Content binding, logs the load state of the page host, its
		/// presenter and its content, then the whole visual tree; it does not move focus.
		/// </summary>
		private void AssignInitialFocus(object sender, EventArgs e)
		{
			var args = e as DataTransferEventArgs;
			if (args != null)
			{
				if (args.Property.Name == "Content")
				{
					var cp = VisualTreeHelper.GetChild(currentPageContent, 0) as ContentPresenter;

					LogManager.Logger.LogDebug($"pageLoaded: {currentPageContent.IsLoaded}");

					if (cp != null)
					{
						LogManager.Logger.LogDebug($"presenterLoaded: {cp.IsLoaded}; contentNull: {cp.Content == null}");

						var fe = cp.Content as FrameworkElement;
						if (fe != null)
						{
							LogManager.Logger.LogDebug($"content loaded: {fe.IsLoaded}; content type: {fe.GetType().Name}");
						}
						else
						{
							if (cp.Content != null)
							{
								LogManager.Logger.LogDebug($"content type: {cp.Content.GetType().Name}");
							}
						}
					}

					DumpVisualTree(currentPageContent);
				}
			}
		}

		private void DumpVisualTree(System.Windows.Media.Visual v)
		{
			DumpVisualTree(v, 0);
		}

		/// <summary>
		/// Depth-first walk that logs each visual's type with its depth, starting at zero.
		/// </summary>
		private void DumpVisualTree(System.Windows.Media.Visual v, int level)
		{
			// Log complete visual tree
			LogManager.Logger.LogDebug($"{level}: {v.GetType().Name}");

			for (int ix = 0; ix < System.Windows.Media.VisualTreeHelper.GetChildrenCount(v); ix++)
			{
				var child = VisualTreeHelper.GetChild(v, ix) as System.Windows.Media.Visual;
				if (child != null)
				{
					DumpVisualTree(child, level + 1);
				}
			}
		}

		private void backButton_Click(object sender, RoutedEventArgs e)
		{
			if (this.Wizard != null)
			{
				this.Wizard.MoveBack();
			}
		}

		private void nextButton_Click(object sender, RoutedEventArgs e)
		{
			if (this.Wizard != null)
			{
				this.Wizard.MoveNext();
			}
		}

		private void cancelButton_Click(object sender, RoutedEventArgs e)
		{
			if (this.Wizard != null)
			{
				this.FinishedSuccessfully = false;
				bool cancel = true;

				// Only a Yes in the confirmation lets the cancel go ahead.
				if (this.Wizard.ShouldConfirmCancel)
				{
					var result = MessageWindow.Show(this, this.Wizard.ConfirmCancelMessage, this.Wizard.ConfirmCancelTitle, MessageBoxButton.YesNo);
					if (result == MessageBoxResult.Yes)
					{
						this.FinishedSuccessfully = false;
					}
					else
					{
						cancel = false;
					}
				}

				if (cancel)
				{
					// Marks the cancel as stack-wide so that each parent is cancelled in turn as
					// its child completes.
					cancelAllWizards = true;
					this.Wizard.Cancel();
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the wizard finished successfully.
		/// </summary>
		public bool FinishedSuccessfully
		{
			get;
			set;
		}

		/// <summary>
		/// Focus order: a control predicted from the page, then whichever of next, back and cancel
		/// is enabled first, then ordinary first-element traversal.
		/// </summary>
		public void ChildrenLoaded(FrameworkElement element)
		{
			var focusableChild = this.AttemptToPredictFocus(element as Panel);

			if (focusableChild == null)
			{
				if (nextButton.IsEnabled)
				{
					focusableChild = nextButton;
				}
				else if (backButton.IsEnabled)
				{
					focusableChild = backButton;
				}
				else if (cancelButton.IsEnabled)
				{
					focusableChild = cancelButton;
				}
			}

			if (focusableChild != null)
			{
				// The handler removes itself on the first loss of focus.
				focusableChild.LostFocus += WizardWindow_LostFocus;
				focusableChild.Focus();
			}
			else
			{
				this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));

				// If traversal lands on back while next is enabled, next is preferred.
				if (backButton.IsFocused && nextButton.IsEnabled)
				{
					nextButton.Focus();
				}
			}
		}

		/// <summary>
		/// Depth-first search for the first element worth focusing. When
		/// AccessibilityHelper.IsRunning, a focusable TextBlock or TextBox is taken at once.
		/// Otherwise the first match is a visible, enabled tab-stop Control that is not a read-only
		/// TextBox. Elements that are not such controls are handled in turn: a ValidationControl is
		/// returned as it is, a ListView gives its first realized item, and panels, items controls
		/// and content presenters are searched further.
		/// </summary>
		private UIElement AttemptToPredictFocus(FrameworkElement child)
		{
			if (child != null)
			{
				if (AccessibilityHelper.IsRunning)
				{
					if (child is TextBlock || child is TextBox)
					{
						if (child.Focusable && !(child is ItemsControl) && !(child is Panel)&& !(child is ContentPresenter))
						{
							return child;
						}
					}
				}

				if (child is Control && child.Focusable && ((Control)child).IsTabStop && child.IsVisible && child.IsEnabled)
				{
					// A read-only TextBox passes the control test but yields null here, and its
					// contents are not searched.
					if (!(child is TextBox) || (child is TextBox && !((TextBox)child).IsReadOnly))
					{
						return child;
					}
				}
				else
				{
					if (child is ValidationControl)
					{
						return child;
					}

					if (child is ListView)
					{
						// ContainerFromIndex returns null for items that have not been realized,
						// so this finds the first realized container.
						for (int ix = 0; ix < ((ListView)child).Items.Count; ix++)
						{
							ListViewItem item = ((ListView)child).ItemContainerGenerator.ContainerFromIndex(ix) as ListViewItem;
							if (item != null)
							{
								return item;
							}
						}
					}
					else
					{
						if (child is Panel)
						{
							return this.AttemptToPredictFocus(child as Panel);
						}
						else if (child is ItemsControl)
						{
							// An ItemsControl is searched through the panel that holds its items.
							return this.AttemptToPredictFocus(GetItemsPanel(child));
						}
						else if (child is ContentPresenter)
						{
							int childrenCount = VisualTreeHelper.GetChildrenCount(child);

							for (int ix = 0; ix < childrenCount; ix++)
							{
								FrameworkElement nextChild = VisualTreeHelper.GetChild(child, ix) as FrameworkElement;
								var focusableElement = this.AttemptToPredictFocus(nextChild);

								if (focusableElement != null)
								{
									return focusableElement;
								}
							}
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the first match in child order, skipping children that are not
		/// FrameworkElements.
		/// </summary>
		private UIElement AttemptToPredictFocus(Panel element)
		{
			if (element != null)
			{
				foreach (var child in element.Children)
				{
					if (child is FrameworkElement)
					{
						var focusableElement = this.AttemptToPredictFocus((FrameworkElement)child);
						if (focusableElement != null)
						{
							return focusableElement;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Finds the first ItemsPresenter below the control and takes its first visual child as the
		/// items panel; returns null when there is no presenter.
		/// </summary>
		private Panel GetItemsPanel(DependencyObject itemsControl)
		{
			ItemsPresenter itemsPresenter = GetVisualChild<ItemsPresenter>(itemsControl);
			if (itemsPresenter != null)
			{
				return VisualTreeHelper.GetChild(itemsPresenter, 0) as Panel;
			}

			return null;
		}

		/// <summary>
		/// Depth-first search that returns the first descendant of type T, or null when there is
		/// none.
		/// </summary>
		private static T GetVisualChild<T>(DependencyObject parent) where T : Visual
		{
			T child = default(T);

			int numVisuals = VisualTreeHelper.GetChildrenCount(parent);

			for (int ix = 0; ix < numVisuals; ix++)
			{
				var visual = (Visual)VisualTreeHelper.GetChild(parent, ix);
				child = visual as T;

				if (child == null)
				{
					child = GetVisualChild<T>(visual);
				}

				if (child != null)
				{
					break;
				}
			}

			return child;
		}

		/// <summary>
		/// Resets the automation name of the element that was given focus: a ListViewItem gets
		/// oldAutomationName back and any other element an empty string. The handler then detaches
		/// itself.
		/// </summary>
		private void WizardWindow_LostFocus(object sender, RoutedEventArgs e)
		{
			if (sender is UIElement)
			{
				if (sender is ListViewItem)
				{
					AutomationProperties.SetName((UIElement)sender, oldAutomationName);
				}
				else
				{
					AutomationProperties.SetName(sender as UIElement, string.Empty);
				}

				((UIElement)sender).LostFocus -= WizardWindow_LostFocus;
			}
		}

		/// <summary>
		/// The music-library commands act on the current MusicLibrarySetupSubWizard, are disabled
		/// when there is none, and are marked handled so routing stops here.
		/// </summary>
		private void BrowseForShareCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			MusicLibrarySetupSubWizard wizard = MusicLibrarySetupSubWizard.CurrentSubWizard;
			e.CanExecute = wizard != null && wizard.BrowseForShareCanExecute();
			e.Handled = true;
		}

		private void BrowseForShareExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			MusicLibrarySetupSubWizard wizard = MusicLibrarySetupSubWizard.CurrentSubWizard;
			e.Handled = true;

			if (wizard != null)
			{
				wizard.BrowseForShareExecuted();
			}
		}

		private void AddMusicFolderCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			MusicLibrarySetupSubWizard wizard = MusicLibrarySetupSubWizard.CurrentSubWizard;
			e.CanExecute = wizard != null && wizard.AddMusicFolderCanExecute();
			e.Handled = true;
		}

		private void AddMusicFolderExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			MusicLibrarySetupSubWizard wizard = MusicLibrarySetupSubWizard.CurrentSubWizard;
			e.Handled = true;

			if (wizard != null)
			{
				wizard.AddMusicFolderExecuted();
			}
		}

		private void RemoveMusicFolderCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			MusicLibrarySetupSubWizard wizard = MusicLibrarySetupSubWizard.CurrentSubWizard;
			e.CanExecute = wizard != null && wizard.RemoveMusicFolderCanExecute();
			e.Handled = true;
		}

		private void RemoveMusicFolderExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			MusicLibrarySetupSubWizard wizard = MusicLibrarySetupSubWizard.CurrentSubWizard;
			e.Handled = true;

			if (wizard != null)
			{
				wizard.RemoveMusicFolderExecuted();
			}
		}

		private void AskToConfigureFirewallCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.Handled = true;
			e.CanExecute = Listener.Singleton.ConfigureFirewallCanExecute();
		}

		/// <summary>
		/// Only on OK is the firewall configured and the wizard stepped back.
		/// </summary>
		private void AskToConfigureFirewallExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			e.Handled = true;
			if (MessageWindow.Show(this, this.TryFindResource("ConfigureFirewallWindowMessage") as string, this.TryFindResource("ConfigureFirewallWindowTitle") as string, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
			{
				Listener.Singleton.ConfigureFirewallExecuted();
				this.Wizard.MoveBack();
			}
		}

		/// <summary>
		/// Goes through the current wizard and its parents after a household state change: a wizard
		/// that must abort is aborted, a running one stops the loop, and one not yet running is
		/// run. Each pass reads Wizard again, so a parent that a completion pops back in is checked
		/// in turn. Returns true only when no wizard is left.
		/// </summary>
		public bool CloseIfPossible(HouseholdState currentHouseholdState)
		{
			while (this.Wizard != null)
			{
				if (this.Wizard.ShouldAbortWizardOnHouseholdStateChange(currentHouseholdState))
				{
					this.Wizard.Abort();
				}
				else if (this.Wizard.IsRunning)
				{
					break;
				}
				else
				{
					this.Wizard.Run();
					break;
				}
			}

			return this.Wizard == null;
		}

		private void OpenHyperlinkExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			CommandSwitchboard.OpenHyperlinkExecuted(e.Parameter as string, e.OriginalSource);
			e.Handled = true;
		}

		private void OpenHyperlinkCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = CommandSwitchboard.OpenHyperlinkCanExecute(e.Parameter as string);
			e.Handled = true;
		}

        /// <summary>
        /// A null view model is ignored. With no window open, a new window centred on its owner is
        /// created, with an owner from CommandSwitchboard when the action's property bag asks for
        /// one, and the wizard is run before ShowDialog blocks until the window closes. With a
        /// window open, the wizard runs and is pushed onto it, and the call returns at once. The
        /// first path reads action.PropertyBag, so action must not be null there.
        /// </summary>
        public static void ShowWizard(IWizardViewModel wizardViewModel, Window owner, RunWizardAction action)
        {
            if (wizardViewModel != null)
            {
                if (OpenWizardWindow == null)
                {
                    if (action.PropertyBag != null && action.PropertyBag.getBoolProp("RunWizardCustomOwner"))
                    {
                        owner = CommandSwitchboard.CustomOwner;
                    }

                    var wizardWin = new WizardWindow
                    {
                        Owner = owner,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner,
                        Wizard = wizardViewModel
                    };

                    owner.SetOwnedWindow(wizardWin);

                    wizardViewModel.Action = action;
                    wizardViewModel.ResourceFinder = wizardWin;

                    wizardViewModel.Run();

                    wizardWin.ShowDialog();
                }
                else
                {
                    wizardViewModel.Action = action;
                    wizardViewModel.ResourceFinder = OpenWizardWindow;

                    wizardViewModel.Run();

                    OpenWizardWindow.PushWizard(wizardViewModel);
                }
            }
        }

		/// <summary>
		/// The single open wizard window: set in the constructor and cleared when the window
		/// closes.
		/// </summary>
		public static WizardWindow OpenWizardWindow
		{
			get;
			private set;
		}

		#region IActionUser Members

		/// <summary>
		/// Gets or sets the ActionViewModel
		/// </summary>
		public ActionViewModel Action
		{
			get
			{
				return action;
			}
			// Moves the ShowWindow subscription from the old action to the new one, so only the
			// current action is listened to.
			set
			{
				if (action != null)
				{
					action.ShowWindow -= Action_ShowWindow;
				}

				action = value;

				if (action != null)
				{
					action.ShowWindow += Action_ShowWindow;
				}
			}
		}

		private void Action_ShowWindow(object sender, ActionEventArgs<DisplayWindowAction> e)
		{
			// A window-display request that may run while modals are open is shown with this
			// window recorded as its launcher; one that needs no modals open is reported as not
			// performed, since this window is itself modal.
			if (e.Action.PropertyBag.getBoolProp(global::Welratra.SCLib.Interop.sclib.SCATN_BOOLPROP_PERFORM_ONLY_WHEN_NO_MODALS_EXIST) == false)
			{
				AbstractAction.AddLaunchingWindowToPropertyBag(e.Action.PropertyBag, this);
				e.Action.ShowIfLaunchedFromThisWindow(this);
			}
			else
			{
				e.Action.CouldNotBePerformed();
			}
		}

		#endregion
	}
}
