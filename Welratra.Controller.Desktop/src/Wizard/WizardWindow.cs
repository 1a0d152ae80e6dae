/*
 * Hosts one modal window in which a stack of wizard view models runs, showing only the top one
 * through the Wizard dependency property. ShowWizard creates and shows the window for the first
 * wizard. While a window is open, which the static OpenWizardWindow tracks, ShowWizard runs each
 * further wizard and pushes it above the current one. When the visible wizard raises Completed,
 * PopWizard unwinds finished wizards and resumes the one below it, and the window closes only once
 * none remain. OnClosing turns a close request into a cancel or MoveNext while a wizard is still
 * active, and cancelAllWizards carries a cancel down the whole stack. The window also picks
 * initial keyboard focus for each page and handles routed commands for a music-library sub-wizard,
 * firewall setup and hyperlinks.
 */
namespace Welratra.Controller.Desktop.Wizard
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Media;
    using Welratra.Controller.Desktop.Actions;
    using Welratra.Controller.Desktop.Logging;
    using Welratra.Controller.Desktop.Main;
    using Welratra.Controller.Desktop.SCLib;
    using Welratra.Controller.Desktop.SCLib.ViewModel;
    using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard;
    using Welratra.Controller.Desktop.Utilities;
    
    public partial class WizardWindow : Window, IModalAbortListener
    {
        /// <summary>
        /// Holds the wizards suspended beneath the visible one; PushWizard saves the current Wizard
        /// here, and PopWizard restores it once the wizard above completes.
        /// </summary>
        private Stack<IWizardViewModel> wizardStack = new Stack<IWizardViewModel>();
        /// <summary>
        /// Set only when PopWizard finds no wizard left, so that OnClosing lets the Close() issued
        /// by currentWizard_Completed go through.
        /// </summary>
        private bool isWizardComplete;
        /// <summary>
        /// Set by the cancel button or by the X button; while true, currentWizard_Completed also
        /// cancels each wizard it resumes from the stack.
        /// </summary>
        private bool cancelAllWizards;
        /// <summary>
        /// The instance whose Completed and NotificationOccurred events are subscribed, kept apart
        /// from Wizard so that WizardChanged can still unsubscribe the previous value after the
        /// property has changed.
        /// </summary>
        private IWizardViewModel currentWizard;
        /// <summary>
        /// Reapplied as the automation name of a ListViewItem when it loses focus; nothing in this
        /// class assigns it, so it stays empty.
        /// </summary>
        private string oldAutomationName = string.Empty;

        public WizardWindow()
            : base()
        {
            InitializeComponent();
            Loaded += WizardWindow_Loaded;
            // Registering as the open window makes later ShowWizard calls push onto this window
            // instead of creating a second one.
            OpenWizardWindow = this;
        }

        public void CleanUp()
        {
            // Cleared so that the next ShowWizard builds a new window instead of pushing onto a
            // closed one.
            OpenWizardWindow = null;
        }

        #region UIElement Events
        
        private void WizardWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Detached on the first load so the focus handlers are attached only once.
            Loaded -= WizardWindow_Loaded;
            if (cancelButton != null && nextButton != null && backButton != null)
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
        /// Keeps one of the three buttons as IsDefault so that Enter acts on the focused button:
        /// cancel or back when they have focus, otherwise next, including when focus is on none of
        /// the three.
        /// </summary>
        private void FocusChanged(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (cancelButton != null && nextButton != null && backButton != null)
            {
                IInputElement focusedElement = Keyboard.FocusedElement;
                // If the cancel button has focus, enable the cancel button's default mode, disable the next/back buttons
                if (focusedElement == cancelButton)
                {
                    cancelButton.IsDefault = true;
                    nextButton.IsDefault = false;
                    backButton.IsDefault = false;
                    return;
                }
                // If the back button has focus, enable the back button's default mode, disable the next/cancel buttons
                if (focusedElement == backButton)
                {
                    cancelButton.IsDefault = false;
                    nextButton.IsDefault = false;
                    backButton.IsDefault = true;
                    return;
                }
                // Enable the next button's default mode, disable the back/cancel buttons
                nextButton.IsDefault = true;
                cancelButton.IsDefault = false;
                backButton.IsDefault = false;
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            if (Listener.Singleton.Root != null && Listener.Singleton.Root.Busy != null)
            {
                // Reports the modal dialog once the native window exists; OnClosed reports the
                // matching ModalDialogClosed.
                Listener.Singleton.Root.Busy.ModalDialogOpened(this);
            }
        }

        /// <summary>
        /// As an example, X pressed mid-wizard with cancel enabled: the close is refused,
        /// cancelAllWizards is set and the wizard is cancelled, and the window closes later through
        /// currentWizard_Completed with isWizardComplete true, which reaches base.OnClosing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            IWizardViewModel wizard = Wizard;
            // A null Wizard counts as not successful.
            bool isEndOfWizardSuccess = wizard != null ? wizard.IsStateDone && wizard.FinishedSuccessfully : false;
            // First check for a successful finish of the wizard.
            if (isEndOfWizardSuccess && wizardStack.Count == 0)
            {
                // A successful final wizard with nothing stacked beneath it is advanced with
                // MoveNext instead of closing the window directly.
                e.Cancel = true;
                Wizard.MoveNext();
            }
            // Then check if the cancel button should be enabled.
            else if (cancelButton.IsEnabled || isWizardComplete)
            {
                // If the wizard is not yet complete, the close was probably originated by the X button.
                if (!isWizardComplete && Wizard != null)
                {
                    // Abort the close and cancel the wizard.
                    e.Cancel = true;
                    // The X button is treated like a full cancel, so every stacked wizard is
                    // cancelled in turn as each one completes.
                    cancelAllWizards = true;
                    Wizard.Cancel();
                }
                else
                {
                    // Attempt to close the window.
                    base.OnClosing(e);
                }
            }
            // Abort the close altogether.
            else
            {
                // With cancel disabled and the wizard unfinished, the window cannot be closed at
                // all.
                e.Cancel = true;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Clears OpenWizardWindow after the window has closed, and only then does it release
            // the busy state.
            CleanUp();
            if (Listener.Singleton.Root != null && Listener.Singleton.Root.Busy != null)
            {
                Listener.Singleton.Root.Busy.ModalDialogClosed();
            }
        }

        #region DependencyProperties

        /// <summary>
        /// Any assignment, including the one in ShowWizard's initializer, goes through
        /// OnWizardChanged to WizardChanged, which moves the event subscriptions.
        /// </summary>
        public static readonly DependencyProperty WizardProperty = DependencyProperty.Register("Wizard", typeof(IWizardViewModel), typeof(WizardWindow), new UIPropertyMetadata(OnWizardChanged));
        [Localizability(LocalizationCategory.Ignore)]
        public IWizardViewModel Wizard
        {
            get { return (IWizardViewModel)GetValue(WizardProperty); }
            set { SetValue(WizardProperty, value); }
        }
        private static void OnWizardChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            WizardWindow wizardWinow = o as WizardWindow;
            if (wizardWinow != null)
            {
                wizardWinow.WizardChanged();
            }
        }
        #endregion // DependencyProperties
        
        /// <summary>
        /// Unsubscribing before subscribing means only the visible wizard drives completion and
        /// notifications; wizards suspended on the stack raise nothing into this window.
        /// </summary>
        protected void WizardChanged()
        {
            if (currentWizard != null)
            {
                currentWizard.Completed -= currentWizard_Completed;
                currentWizard.NotificationOccurred -= currentWizard_NotificationOccurred;
            }

            currentWizard = Wizard;
            if (currentWizard != null)
            {
                currentWizard.Completed += currentWizard_Completed;
                currentWizard.NotificationOccurred += currentWizard_NotificationOccurred;
            }
        }

        private void PushWizard(IWizardViewModel wizardViewModel)
        {
            // Wizard must be non-null here. Its CancelIsExit passes to the nested wizard, so
            // cancelling it behaves like cancelling the wizard that launched it.
            wizardStack.Push(Wizard);
            wizardViewModel.CancelIsExit = Wizard.CancelIsExit;
            Wizard = wizardViewModel;
        }

        /// <summary>
        /// pops the stack until we have exhausted it
        /// or we find a wizard that has not completed yet
        ///</summary>
        /// <returns>false if we reach the bottom of the stack</returns>
        private bool PopWizard()
        {
            // For example, with A on the stack and B visible and completed, B is replaced by A,
            // and A resumes from B's CurrentPage. If A is also completed, the loop goes again,
            // finds the stack empty, sets Wizard to null and returns false.
            while (Wizard != null && Wizard.IsCompleted)
            {
                if (wizardStack.Count > 0)
                {
                    IWizardViewModel wizardViewModel = Wizard;
                    Wizard = wizardStack.Pop();
                    Wizard.ResumeFromNestedWizard(wizardViewModel.CurrentPage);
                }
                else
                {
                    Wizard = null;
                }
            }
            return Wizard != null;
        }

        /// <summary>
        /// Setting Wizard inside PopWizard rewires the events, so the next Completed comes from
        /// whichever wizard is now visible.
        /// </summary>
        private void currentWizard_Completed(object sender, EventArgs e)
        {
            IWizardViewModel completedWizardViewModel = sender as IWizardViewModel;
            if (completedWizardViewModel != null)
            {
                // The window's outcome is overwritten by each wizard that completes, so it ends up
                // reflecting the last one.
                FinishedSuccessfully = completedWizardViewModel.FinishedSuccessfully;
            }
            if (!PopWizard())
            {
                // Set before Close() so that OnClosing lets the close through instead of turning
                // it into another cancel.
                isWizardComplete = true;
                Close();
            }
            else if (cancelAllWizards)
            {
                // Continues the cancel down the stack; if the resumed wizard refuses to cancel,
                // the cascade stops and the user stays on that wizard.
                if(!Wizard.Cancel())
                {
                    cancelAllWizards = false;
                    //we cannot cancel out of this wizard
                    //just log it and stay on this wizard
                    LogManager.Logger.LogWarning(m => m("Unable to cancel wizard while attempting to cancel all wizards in the stack: {0}, {1}", Wizard.GetType(), Wizard.CurrentPage.GetType()));
                }
            }
        }

        /// <summary>
        /// Handles the NotificationOccurred event form the currentWizard.
        /// Displays a MessageWindow with the current notification.
        /// If appropriate, it will move the wizard to the next page.
        /// </summary>
        private void currentWizard_NotificationOccurred(object sender, EventArgs e)
        {
            // The message is modal, so MoveNext runs only after the user dismisses it.
            MessageWindow.Show(this, Wizard.CurrentNotification.Text, Title,
                Wizard.CurrentNotification.Heading,
                Wizard.CurrentNotification.Button,
                Wizard.CurrentNotification.Image);
            if (Wizard.CurrentNotification.MoveNext)
            {
                Wizard.MoveNext();
            }
        }

        /// <summary>
        /// This function is called when the content of the wizard changes.
        /// It logs the load state of the page content and dumps its visual tree.
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">DataTransferEventArgs</param>
        private void AssignInitialFocus(object sender, EventArgs e)
        {
            DataTransferEventArgs dataArgs = e as DataTransferEventArgs;
            // Only transfers of the Content property are logged; other properties and non-data
            // events are ignored.
            if (dataArgs != null && dataArgs.Property.Name == "Content")
            {

                // The first visual child is expected to be a ContentPresenter, and cp is null when
                // it is some other type.
                ContentPresenter cp = VisualTreeHelper.GetChild(currentPageContent, 0) as ContentPresenter;
                bool pageLoaded = currentPageContent.IsLoaded;
                LogManager.Logger.LogDebug(String.Format("pageLoaded: {0}", pageLoaded));

                if (cp != null)
                {
                    bool presenterLoaded = cp.IsLoaded;
                    bool contentNull = cp.Content == null;
                    LogManager.Logger.LogDebug(String.Format("presenterLoaded: {0}; contentNull: {1}", presenterLoaded, contentNull));

                    FrameworkElement fe = cp.Content as FrameworkElement;
                    if (fe != null)
                    {
                        bool contentLoaded = fe.IsLoaded;
                        String contentType = fe.GetType().Name;
                        LogManager.Logger.LogDebug(String.Format("content loaded: {0}; content type: {1}", contentLoaded, contentType));
                    }
                    else if (cp.Content != null)
                    {
                        String contentType = cp.Content.GetType().Name;
                        LogManager.Logger.LogDebug(String.Format("content type: {0}", contentType));
                    }
                }

                // Logs the whole visual tree under the page at debug level after each content
                // change.
                DumpVisualTree(currentPageContent);
            }
        }

        private void DumpVisualTree(Visual v)
        {
            DumpVisualTree(v, 0);
        }

        /// <summary>
        /// Depth-first: the root logs as level 0, its children as 1 and their children as 2, each
        /// subtree in full before its next sibling.
        /// </summary>
        private void DumpVisualTree(Visual v, int level)
        {
            LogManager.Logger.LogDebug(String.Format("{0}: {1}",level, v.GetType().Name));
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(v); i++)
            {
                Visual visual = VisualTreeHelper.GetChild(v, i) as Visual;
                if (visual != null)
                {
                    DumpVisualTree(visual, level + 1);
                }
            }
        }

        #endregion

        #region UI Event Handlers

        private void backButton_Click(object sender, RoutedEventArgs e)
        {
            if (Wizard != null)
            {
                Wizard.MoveBack();
            }
        }

        private void nextButton_Click(object sender, RoutedEventArgs e)
        {
            if (Wizard != null)
            {
                Wizard.MoveNext();
            }
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            if (Wizard != null)
            {
                // Cleared before any confirmation, so even a declined cancel leaves
                // FinishedSuccessfully false.
                FinishedSuccessfully = false;

                bool cancel = true;

                if (Wizard.ShouldConfirmCancel)
                {
                    MessageBoxResult result = MessageWindow.Show(this, Wizard.ConfirmCancelMessage,
                        Wizard.ConfirmCancelTitle, MessageBoxButton.YesNo);
                    if (result == MessageBoxResult.Yes)
                    {
                        FinishedSuccessfully = false;
                    }
                    else
                    {
                        // Answering No leaves the wizard and the stack untouched.
                        cancel = false;
                    }
                }

                if (cancel)
                {
                    // Makes currentWizard_Completed cancel each wizard resumed from the stack, so
                    // one click leaves the whole chain.
                    cancelAllWizards = true;
                    Wizard.Cancel();
                }
            }
        }

        #endregion

        /// <summary>
        /// Written from each completed wizard and cleared by the cancel button; it stays readable
        /// after ShowDialog returns.
        /// </summary>
        public bool FinishedSuccessfully { get; set; }

        /// <summary>
        /// Looks for an appropriate control in the new childrent and sets the focus to it. In fallback, it tries to set the focus to
        /// the cancel button.
        /// </summary>
        /// <param name="element">New element to look for focus on.</param>
        public void ChildrenLoaded(FrameworkElement element)
        {
            // Only a Panel is searched; any other element becomes null here, which drops straight
            // to the button fallback.
            UIElement focusElement = AttemptToPredictFocus(element as Panel);
            if (focusElement == null)
            {
                // Fallback order is next, then back, then cancel, taking the first enabled one.
                if (nextButton.IsEnabled)
                {
                    focusElement = nextButton;
                }
                else if (backButton.IsEnabled)
                {
                    focusElement = backButton;
                }
                else if (cancelButton.IsEnabled)
                {
                    focusElement = cancelButton;
                }
            }
            if (focusElement != null)
            {
                // The LostFocus handler resets the element's automation name and detaches itself,
                // so it fires once per focus assignment.
                focusElement.LostFocus += WizardWindow_LostFocus;
                focusElement.Focus();
            }
            else
            {
                // When no button is enabled, WPF moves focus to the first tab stop, and next is
                // preferred if that lands on back.
                MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
                if (backButton.IsFocused && nextButton.IsEnabled)
                {
                    nextButton.Focus();
                }
            }
        }

        /// <summary>
        /// Attempt to predict where the focus should be set.
        /// </summary>
        /// <param name="child">FrameworkElement to check for focus on.</param>
        /// <returns>The correct element to set focus on. Null if the child is not a proper element to focus on.</returns>
        private UIElement AttemptToPredictFocus(FrameworkElement child)
        {
            // The order of checks matters: a ListView that is itself an enabled, visible tab stop
            // is returned by the Control branch and never reaches the item search.
            if (child != null)
            {
                // Cheating: Do not focus on a managedHosted thing as we are under an SR process.
                // This allows us to read this text since we would have lost focus on the wizard page otherwise.
                if (AccessibilityHelper.IsRunning)
                {
                    if (child is TextBlock || child is TextBox)
                    {

                        if (child.Focusable && !(child is ItemsControl) && !(child is Panel) && !(child is ContentPresenter))
                        {
                            return child;
                        }
                    }
                }
               
                // Accepts enabled, visible, focusable tab-stop controls, except read-only
                // TextBoxes, which are skipped so that focus lands on something the user can edit.
                if (child is Control && child.Focusable && ((Control)child).IsTabStop && child.IsVisible && child.IsEnabled)
                {
                    if (!(child is TextBox) || (child is TextBox && !((TextBox)child).IsReadOnly))
                    {
                        return child;
                    }
                }
                else if (child is ValidationControl)
                {
                    //the validation control is a TextBlock that returns true for IsTabStop and the FocusControl
                    //should be the control that needs to get the focus...prioritize the ValidationControl so that
                    //the next validation control issue doesn't steal focus.
                    return child;
                }
                else if(child is ListView)
                {
                    // Returns the first item that has a generated container; ContainerFromIndex
                    // yields null for the others, which are skipped.
                    ListView listView = (ListView) child;
                    for (int i = 0; i < listView.Items.Count; i++)
                    {
                        ListViewItem listViewItem = listView.ItemContainerGenerator.ContainerFromIndex(i) as ListViewItem;
                        if (listViewItem != null)
                        {
                            return listViewItem;
                        }
                    }
                }
                else if (child is Panel)
                {
                    // Panels recurse through the Panel overload, so their children are searched in
                    // order.
                    return AttemptToPredictFocus(child as Panel);
                }
                else if (child is ItemsControl)
                {
                    // An ItemsControl is searched through the panel that hosts its items; if none
                    // is found, the overload returns null.
                    return AttemptToPredictFocus(GetItemsPanel(child));
                }
                else if (child is ContentPresenter)
                {
                    // A ContentPresenter's visual children are searched in order, and the first
                    // match wins.
                    int count = VisualTreeHelper.GetChildrenCount(child);

                    for (int i = 0; i < count; ++i)
                    {
                        FrameworkElement fe = VisualTreeHelper.GetChild(child, i) as FrameworkElement;
                        UIElement u = AttemptToPredictFocus(fe);
                        if (u != null)
                        {
                            return u;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Attempt to predict where the focus should be set.
        /// </summary>
        /// <param name="element">Panel to check for focus on.</param>
        /// <returns>The correct element to set focus on. Null if the Panel is not a proper element to focus on.</returns>
        private UIElement AttemptToPredictFocus(Panel element)
        {
            if (element != null)
            {
                // Children that are not a FrameworkElement are skipped; the first child yielding a
                // target ends the search.
                foreach (UIElement child in element.Children)
                {
                    if (child is FrameworkElement)
                    {
                        UIElement u = AttemptToPredictFocus((FrameworkElement)child);
                        if (u != null)
                        {
                            return u;
                        }
                    }
                }
            }
            return null;
        }

        private Panel GetItemsPanel(DependencyObject itemsControl)
        {
            // Returns null when the control has no ItemsPresenter in its visual tree; otherwise
            // the presenter's first visual child is taken as the items panel.
            ItemsPresenter itemsPresenter = GetVisualChild<ItemsPresenter>(itemsControl);
            if (itemsPresenter != null)
            {
                Panel itemsPanel = VisualTreeHelper.GetChild(itemsPresenter, 0) as Panel;
                return itemsPanel;
            }
            return null;
        }

        /// <summary>
        /// Pre-order depth-first search: each child is tested, then its own subtree, before moving
        /// to the next sibling; returns default(T) when nothing matches.
        /// </summary>
        private static T GetVisualChild<T>(DependencyObject parent) where T : Visual
        {
            T child = default(T);

            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                // The cast requires every visual child along the path to be a Visual.
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        private void WizardWindow_LostFocus(object sender, RoutedEventArgs e)
        {
            if (sender is UIElement)
            {
                if (sender is ListViewItem)
                {
                    // A ListViewItem gets oldAutomationName back, and any other element gets an
                    // empty name.
                    AutomationProperties.SetName((UIElement)sender, oldAutomationName);
                }
                else
                {
                    AutomationProperties.SetName((UIElement)sender, string.Empty);
                }
                ((UIElement)sender).LostFocus -= WizardWindow_LostFocus;
            }
        }

        /// <summary>
        /// The music-library commands act on the static CurrentSubWizard; with none active they
        /// report disabled and execute as a no-op, and setting Handled stops further routing.
        /// </summary>
        private void BrowseForShareCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            MusicLibrarySetupSubWizard subWizard = MusicLibrarySetupSubWizard.CurrentSubWizard;
            e.CanExecute = subWizard != null &&
                           subWizard.BrowseForShareCanExecute();
            e.Handled = true;
        }

        private void BrowseForShareExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MusicLibrarySetupSubWizard subWizard = MusicLibrarySetupSubWizard.CurrentSubWizard;
            e.Handled = true;
            if (subWizard != null)
            {
                subWizard.BrowseForShareExecuted();
            }
        }

        private void AddMusicFolderCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            MusicLibrarySetupSubWizard subWizard = MusicLibrarySetupSubWizard.CurrentSubWizard;
            e.CanExecute = subWizard != null &&
                           subWizard.AddMusicFolderCanExecute();
            e.Handled = true;
        }

        private void AddMusicFolderExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MusicLibrarySetupSubWizard subWizard = MusicLibrarySetupSubWizard.CurrentSubWizard;
            e.Handled = true;
            if (subWizard != null)
            {
                subWizard.AddMusicFolderExecuted();
            }
        }

        private void RemoveMusicFolderCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            MusicLibrarySetupSubWizard subWizard = MusicLibrarySetupSubWizard.CurrentSubWizard;
            e.CanExecute = subWizard != null &&
                           subWizard.RemoveMusicFolderCanExecute();
            e.Handled = true;
        }

        private void RemoveMusicFolderExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MusicLibrarySetupSubWizard subWizard = MusicLibrarySetupSubWizard.CurrentSubWizard;
            e.Handled = true;
            if (subWizard != null)
            {
                subWizard.RemoveMusicFolderExecuted();
            }
        }

        private void AskToConfigureFirewallCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.Handled = true;
            // Availability of the firewall command is decided entirely by the listener.
            e.CanExecute = Listener.Singleton.ConfigureFirewallCanExecute();
        }

        private void AskToConfigureFirewallExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            // Title and message come from resources, and the firewall is configured only on OK.
            MessageBoxResult result = MessageWindow.Show(this, TryFindResource("ConfigureFirewallWindowMessage") as string, TryFindResource("ConfigureFirewallWindowTitle") as string, MessageBoxButton.OKCancel);
            if (result == MessageBoxResult.OK)
            {
                Listener.Singleton.ConfigureFirewallExecuted();
                //Must go back to complete configure firewall since this wizard is launched by another wizard.
                Wizard.MoveBack();
            }
        }

        /// <summary>
        /// Each pass re-reads Wizard, and the loop leaves only through the else branch or once
        /// Wizard is null, so after Abort it checks whichever wizard is then current. Returns true
        /// when no wizard remains.
        /// </summary>
        public bool CloseIfPossible(HouseholdState currentHouseholdState)
        {
            while (Wizard != null)
            {
                if (Wizard.ShouldAbortWizardOnHouseholdStateChange(currentHouseholdState))
                {
                    Wizard.Abort();
                }
                else
                {
                    if (!Wizard.IsRunning)
                    {
                        // The first wizard that should not abort is run if it is not already
                        // running.
                        Wizard.Run();
                        break;
                    }

                    break;
                }
            }

            return Wizard == null;
        }

        private void OpenHyperlinkExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Both hyperlink handlers delegate to CommandSwitchboard and mark the event handled.
            CommandSwitchboard.OpenHyperlinkExecuted(e.Parameter as string, e.OriginalSource);
            e.Handled = true;
        }

        private void OpenHyperlinkCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CommandSwitchboard.OpenHyperlinkCanExecute(e.Parameter as string);
            e.Handled = true;
        }
        
        /// <summary>
        /// A null view model is ignored. Action and ResourceFinder are set before Run in both
        /// branches.
        /// </summary>
        public static void ShowWizard(IWizardViewModel wizardViewModel, Window owner, RunWizardAction action)
        {
            if (wizardViewModel != null)
            {
                if (OpenWizardWindow == null)
                {
                    // A true RunWizardCustomOwner flag in the action's property bag replaces the
                    // given owner.
                    if (action.PropertyBag.getBoolProp("RunWizardCustomOwner"))
                        owner = CommandSwitchboard.CustomOwner;
                    WizardWindow wizardWindow = new WizardWindow() {Owner = owner, WindowStartupLocation = WindowStartupLocation.CenterOwner, Wizard = wizardViewModel};
                    owner.SetOwnedWindow(wizardWindow);
                    wizardViewModel.Action = action;
                    wizardViewModel.ResourceFinder = wizardWindow;
                    wizardViewModel.Run();
                    // ShowDialog blocks the caller until the window closes, so this call returns
                    // only after the whole wizard stack has finished.
                    wizardWindow.ShowDialog();                    
                }
                else
                {
                    wizardViewModel.Action = action;
                    wizardViewModel.ResourceFinder = OpenWizardWindow;
                    wizardViewModel.Run();
                    // The nested wizard is run before it is pushed, and the push makes it the
                    // visible Wizard; this branch returns at once.
                    OpenWizardWindow.PushWizard(wizardViewModel);
                }
            }
        }

        #region Static Properties

        /// <summary>
        /// Set in the constructor and cleared by CleanUp in OnClosed.
        /// </summary>
        public static WizardWindow OpenWizardWindow { get; private set; }

        #endregion
    }
}
