/*
 * Turns a list of button labels paired with action descriptors into the state for a browse button
 * bar: up to two buttons plus a "more" drop-down. Callers fill the index-aligned buttonContents
 * and buttonActions through ClearButtons and AddButton, or through CopyButtonsFromViewModel. They
 * then call UpdateButtons, which sets each button's text, descriptor, enabled flag and visibility,
 * rebuilds MenuItems and raises DropDownGenerated. Every property setter raises PropertyChanged
 * even when the value is unchanged.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Welratra.Controller.Desktop.Main;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class BrowseButtonBarViewModel : INotifyPropertyChanged
    {
        // Collection of contents for buttons in Browse tabs (Library and Music Services). If size of 
        // list > 1, drop down button is added.
        private ObservableCollection<String> buttonContents;
        public ObservableCollection<String> ButtonContents
        {
            get { return buttonContents;  }
        }
        
        // Collection of actions for buttons in Browse tabs (Library and Music Services)
        private ObservableCollection<SCIActionDescriptor> buttonActions;
        /// <summary>
        /// The setter replaces the list without notification and may set it to null. ClearButtons
        /// and AddButton check for null, but UpdateButtons does not.
        /// </summary>
        public ObservableCollection<SCIActionDescriptor> ButtonActions
        {
            get 
            { 
                return buttonActions;  
            }
            set
            {
                buttonActions = value;
            }
        }

        // Collection of menu items for the drop down list
        private ObservableCollection<MenuItem> menuItems;
        public ObservableCollection<MenuItem> MenuItems
        {
            get { return menuItems; }
        }

        /// <summary>
        /// All three lists exist from construction, so the getters return non-null values until
        /// ButtonActions is assigned null.
        /// </summary>
        public BrowseButtonBarViewModel()
        {
            buttonContents = new ObservableCollection<string>();
            buttonActions = new ObservableCollection<SCIActionDescriptor>();
            menuItems = new ObservableCollection<MenuItem>();
        }

        // Invariants to satisfy Code Contracts
        private void ContractInvariants()
        {
        }

        private Visibility button1Visibility;
        public Visibility Button1Visibility
        {
            get { return button1Visibility;  }
            set 
            { 
                button1Visibility = value;
                OnPropertyChanged("Button1Visibility");
            }
        }
        private Visibility button2Visibility;
        public Visibility Button2Visibility
        {
            get { return button2Visibility;  }
            set 
            { 
                button2Visibility = value;
                OnPropertyChanged("Button2Visibility");
            }
        }

        private Visibility buttonMoreVisibility;
        public Visibility ButtonMoreVisibility
        {
            get { return buttonMoreVisibility; }
            set
            {
                buttonMoreVisibility = value;
                OnPropertyChanged("ButtonMoreVisibility");
            }
        }

        private bool button1IsEnabled;
        public bool Button1IsEnabled
        {
            get { return button1IsEnabled; }
            set
            {
                button1IsEnabled = value;
                OnPropertyChanged("Button1IsEnabled");
            }
        }

        private bool button2IsEnabled;
        public bool Button2IsEnabled
        {
            get { return button2IsEnabled; }
            set
            {
                button2IsEnabled = value;
                OnPropertyChanged("Button2IsEnabled");
            }
        }

        private string button1Contents;
        public string Button1Contents
        {
            get { return button1Contents; }
            // Underscores are removed from button text, so "_Play_Now" becomes "PlayNow". Null
            // stays null.
            set
            {
                button1Contents = value;

                if (button1Contents != null)
                {
                    button1Contents = button1Contents.Replace("_", "");
                }

                OnPropertyChanged("Button1Contents");
            }
        }

        private string button2Contents;
        public string Button2Contents
        {
            get { return button2Contents; }
            set
            {
                button2Contents = value;

                if (button2Contents != null)
                {
                    button2Contents = button2Contents.Replace("_", "");
                }

                OnPropertyChanged("Button2Contents");
            }
        }

        private SCIActionDescriptor button1Descriptor;
        public SCIActionDescriptor Button1Descriptor
        {
            get { return button1Descriptor; }
            set
            {
                button1Descriptor = value;
                OnPropertyChanged("Button1Descriptor");
            }
        }


        private SCIActionDescriptor button2Descriptor;
        public SCIActionDescriptor Button2Descriptor
        {
            get { return button2Descriptor; }
            set
            {
                button2Descriptor = value;
                OnPropertyChanged("Button2Descriptor");
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        private void OnPropertyChanged(String PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        public void ClearButtons()
        {
            if (buttonContents != null)
            {
                buttonContents.Clear();
            }
            if (buttonActions != null)
            {
                buttonActions.Clear();
            }
        }

        /// <summary>
        /// Adds to both lists together so that a label and its action share the same index.
        /// </summary>
        public void AddButton(String contents, SCIActionDescriptor action)
        {
            if (buttonContents != null)
            {
                buttonContents.Add(contents);
            }
            if (buttonActions != null)
            {
                buttonActions.Add(action);
            }
        }

        public event EventHandler DropDownGenerated;
        private void OnDropDownGenerated()
        {
            if (DropDownGenerated != null)
            {
                DropDownGenerated(this, new EventArgs());
            }
        }
        /// <summary>
        /// Worked case with labels [A, B, C]: Button1 shows A. Button2 gets B but stays collapsed,
        /// because the count is not exactly two. The more button is shown, and the menu holds B and
        /// C.
        /// </summary>
        public void UpdateButtons()
        {

            // Button1
            if (buttonContents.Count > 0 && buttonActions.Count > 0)
            {
                // Runs only when both lists have an entry at index 0. A null descriptor disables
                // the button.
                Button1Contents = buttonContents[0];

                Button1Descriptor = buttonActions[0];
                if (Button1Descriptor != null)
                {
                    Button1IsEnabled = Button1Descriptor.isEnabled();
                }
                else
                {
                    Button1IsEnabled = false;
                }
            }
            else
            {
                // In this branch the enabled flag keeps its previous value.
                Button1Contents = String.Empty;
                Button1Descriptor = null;
            }


            // Button2
            if (buttonContents.Count > 1 && buttonActions.Count > 1)
            {
                Button2Contents = buttonContents[1];

                Button2Descriptor = buttonActions[1];
                if (Button2Descriptor != null)
                {
                    Button2IsEnabled = Button2Descriptor.isEnabled();
                }
                else
                {
                    Button2IsEnabled = false;
                }
            }
            else
            {
                Button2Contents = String.Empty;
                Button2Descriptor = null;
            }

            // Update the visibility
            if (buttonContents != null && buttonContents.Count > 0)
            {
                Button1Visibility = Visibility.Visible;
            }
            else
            {
                Button1Visibility = Visibility.Collapsed;
            }

            // Exactly two labels show the second button. With three or more it is collapsed, and
            // its label appears in the drop-down instead.
            if (buttonContents != null && buttonContents.Count == 2)
            {
                Button2Visibility = Visibility.Visible;
            }
            else
            {
                Button2Visibility = Visibility.Collapsed;
            }

            if (buttonContents != null && buttonContents.Count > 2)
            {
                ButtonMoreVisibility = Visibility.Visible;
            }
            else
            {
                ButtonMoreVisibility = Visibility.Collapsed;
            }

            // Update Menu Items
            if (menuItems != null && buttonContents != null && buttonContents.Count > 1)
            {
                // Add all buttons beyond the first to drop down
                menuItems.Clear();

                // The menu is cleared and refilled only when there are at least two labels, and
                // with fewer the previous items remain. Entries start at index 1, so the first
                // entry repeats the second button's label.
                for (int i = 1; i < buttonContents.Count; i++)
                {
                    MenuItem newMenuItem = new MenuItem();

                    if (i < buttonContents.Count)
                    {
                        newMenuItem.Header = buttonContents[i];
                    }
                    // Each item runs the shared ExecuteContextItem command with its descriptor as
                    // the parameter. When actions are shorter than labels, the item gets no
                    // parameter and keeps MenuItem's default enabled state.
                    newMenuItem.Command = Commands.ExecuteContextItem;
                    if (i < buttonActions.Count)
                    {
                        newMenuItem.CommandParameter = buttonActions[i];
                        if (buttonActions[i] != null)
                        {
                            newMenuItem.IsEnabled = buttonActions[i].isEnabled();
                        }
                        else
                        {
                            newMenuItem.IsEnabled = false;
                        }
                    }
                    if (menuItems != null)
                    {
                        // Guarded attempt to avoid NREs in this potentially running from multiple 
                        // threads issue.

                        menuItems.Add(newMenuItem);
                    }
                }

                // Raised after the menu is rebuilt, so handlers see the complete list.
                OnDropDownGenerated();
            }
        }

        /// <summary>
        /// Copies the pairs only when both source lists have the same length. Otherwise the bar
        /// ends up empty, because ClearButtons has already run. UpdateButtons is called in either
        /// case.
        /// </summary>
        public void CopyButtonsFromViewModel(BrowseButtonBarViewModel ButtonBarNewViewModel)
        {
            ClearButtons();

            if (ButtonBarNewViewModel.ButtonContents.Count == ButtonBarNewViewModel.ButtonActions.Count)
            {
                for (int i = 0; i < ButtonBarNewViewModel.ButtonContents.Count; i++)
                {
                    AddButton(ButtonBarNewViewModel.ButtonContents[i], ButtonBarNewViewModel.ButtonActions[i]);
                }
            }

            UpdateButtons();
        }
    }
}
