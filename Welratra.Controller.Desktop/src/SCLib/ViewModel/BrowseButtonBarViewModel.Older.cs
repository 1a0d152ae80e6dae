/*
 * Holds the action buttons of a browse bar as two parallel lists, labels and action descriptors,
 * and turns them into bindable state for two visible buttons and a "more" drop-down menu. Callers
 * clear the lists, add label and action pairs, and then call UpdateButtons. UpdateButtons maps
 * entry 0 to button 1 and entry 1 to button 2, sets the three visibilities and rebuilds the menu
 * from every entry after the first. CopyButtonsFromViewModel repeats that sequence using another
 * instance's lists. Each button property setter raises PropertyChanged on every assignment, even
 * when the value is unchanged.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Welratra.Controller.Desktop.Main;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{ 
    public class BrowseButtonBarViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Labels, index-aligned with buttonActions: entry i of each list describes the same
        /// button.
        /// </summary>
        private ObservableCollection<string> buttonContents;
        private ObservableCollection<SCIActionDescriptor> buttonActions;
        /// <summary>
        /// Drop-down entries built by UpdateButtons; each runs Commands.ExecuteContextItem with its
        /// action descriptor as the parameter.
        /// </summary>
        private ObservableCollection<MenuItem> menuItems;

        #region Exposed but not Used Directly

        private Visibility button1Visibility;
        private Visibility button2Visibility;
        private Visibility buttonMoreVisibility;

        private bool button1IsEnabled;

        private bool button2IsEnabled;

        private string button1Contents;
        private string button2Contents;

        private SCIActionDescriptor button1Descriptor;
        private SCIActionDescriptor button2Descriptor;

        #endregion

        public BrowseButtonBarViewModel()
        {
            buttonContents = new ObservableCollection<string>();
            buttonActions = new ObservableCollection<SCIActionDescriptor>();
            menuItems = new ObservableCollection<MenuItem>();
        }

        #region Hooks to Exposed but not Used Directly

        public ObservableCollection<string> ButtonContents
        {
            get { return buttonContents; }
        }

        public ObservableCollection<SCIActionDescriptor> ButtonActions
        {
            get { return buttonActions; }
            // A replacement list must stay index-aligned with ButtonContents and must not be null,
            // since UpdateButtons reads its Count directly.
            set { buttonActions = value; }   
        }

        public ObservableCollection<MenuItem> MenuItems
        {
            get { return menuItems; }
        }

        public Visibility Button1Visibility
        {
            get { return button1Visibility; }
            set { button1Visibility = value; OnPropertyChanged("Button1Visibility"); }
        }

        public Visibility Button2Visibility
        {
            get { return button2Visibility; }
            set { button2Visibility = value; OnPropertyChanged("Button2Visibility"); }
        }

        public Visibility ButtonMoreVisibility
        {
            get { return buttonMoreVisibility; }
            set { buttonMoreVisibility = value; OnPropertyChanged("ButtonMoreVisibility"); }
        }

        public bool Button1IsEnabled
        {
            get { return button1IsEnabled; }
            set { button1IsEnabled = value; OnPropertyChanged("Button1IsEnabled"); }
        }

        public bool Button2IsEnabled
        {
            get { return button2IsEnabled; }
            set { button2IsEnabled = value; OnPropertyChanged("Button2IsEnabled"); }
        }

        public string Button1Contents
        {
            get { return button1Contents; }
            set { button1Contents = value; OnPropertyChanged("Button1Contents"); }
        }

        public string Button2Contents
        {
            get { return button2Contents; }
            set { button2Contents = value; OnPropertyChanged("Button2Contents"); }
        }

        public SCIActionDescriptor Button1Descriptor
        {
            get { return button1Descriptor; }
            set { button1Descriptor = value; OnPropertyChanged("Button1Descriptor"); }
        }

        public SCIActionDescriptor Button2Descriptor
        {
            get { return button2Descriptor; }
            set { button2Descriptor = value; OnPropertyChanged("Button2Descriptor"); }
        }
        #endregion

        #region PropertyChanged event and helpers

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string PropertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        #endregion

        #region DropDownGenerated event

        /// <summary>
        /// Raised after UpdateButtons has rebuilt the menu, so listeners can react to the new
        /// items.
        /// </summary>
        public event EventHandler DropDownGenerated;

        void OnDropDownGenerated()
        {
            if (null != DropDownGenerated)
            {
                DropDownGenerated(this, new EventArgs());
            }
        }

        #endregion
        #region Methods for manipulating the button arrays
        public void ClearButtons()
        {
            if(null != buttonContents)
            {
                buttonContents.Clear();
            }
            if (null != buttonActions)
            {
                buttonActions.Clear();
            }
        }
        /// <summary>
        /// Adds to both lists together, which keeps each label and its action at the same index.
        /// </summary>
        public void AddButton(string contents, SCIActionDescriptor action)
        {
            if (null != buttonContents)
            {
                buttonContents.Add(contents);
            }
            if (null != buttonActions)
            {
                buttonActions.Add(action);
            }
        }
        #endregion
        #region Method for updating the appearance of the buttons.
        public void UpdateButtons()
        {
            // Both lists need at least one entry to fill button 1, and a null descriptor gives a
            // disabled button. With no entries, button 1's label becomes empty and its descriptor
            // null.
            if (buttonContents.Count > 0 && buttonActions.Count > 0)
            {               
                Button1Contents = buttonContents[0];
                Button1Descriptor = buttonActions[0];
                if (null != Button1Descriptor)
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
                Button1Contents = string.Empty;
                Button1Descriptor = null;
            }

            // Same rule for button 2, using entry 1.
            if (buttonContents.Count > 1 && buttonActions.Count > 1)
            {
                Button2Contents = buttonContents[1];
                Button2Descriptor = buttonActions[1];
                if (null != Button2Descriptor)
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
                Button2Contents = string.Empty;
                Button2Descriptor = null;
            }
            // Visibility depends only on the label count: button 1 shows for one or more entries,
            // button 2 only for exactly two, and the "more" button for three or more. For example,
            // with three entries button 2's fields are filled but it stays collapsed, and its
            // entry appears in the menu instead.
            if (null != buttonContents && buttonContents.Count > 0)
            {
                Button1Visibility = Visibility.Visible;
            }
            else
            {
                Button1Visibility = Visibility.Collapsed;
            }
            if (null != buttonContents && buttonContents.Count == 2)
            {
                Button2Visibility = Visibility.Visible;
            }
            else
            {
                Button2Visibility = Visibility.Collapsed;
            }
            if (null != buttonContents && buttonContents.Count > 2)
            {
                ButtonMoreVisibility = Visibility.Visible;
            }
            else
            {
                ButtonMoreVisibility = Visibility.Collapsed;
            }
            // The menu is rebuilt only when there are at least two labels; with fewer it is left
            // as it was and DropDownGenerated is not raised. With two entries the menu holds one
            // item, and with three it holds two.
            if(null != menuItems && null != buttonContents && buttonContents.Count > 1)
            {
                menuItems.Clear();
                for ( int numContents = 1; numContents < buttonContents.Count; ++ numContents )
                {
                    MenuItem menuItem = new MenuItem();
                    if (numContents < buttonContents.Count)
                    {
                        menuItem.Header = buttonContents[numContents];
                    }
                    menuItem.Command = Commands.ExecuteContextItem;

                    // An entry without a matching action gets no command parameter and keeps the
                    // menu item's default enabled state.
                    if (numContents < buttonActions.Count)
                    {
                        menuItem.CommandParameter = buttonActions[numContents];
                        if (null != buttonActions[numContents])
                        {
                            menuItem.IsEnabled = buttonActions[numContents].isEnabled();
                        }
                        else
                        {
                            menuItem.IsEnabled = false;
                        }
                    }
                    if (null != menuItems)
                    {                        
                        menuItems.Add(menuItem);
                    }
                }

                OnDropDownGenerated();

            }
        }
        #endregion
        #region Method for copying data from one BrowseButtonBarViewModel to another
        public void CopyButtonsFromViewModel(BrowseButtonBarViewModel ButtonBarNewViewModel)
        {
            ClearButtons();

            // Pairs are copied only when the source's two lists have the same length; otherwise
            // this instance ends up with no buttons. UpdateButtons then refreshes the bound state
            // in either case.
            if (ButtonBarNewViewModel.ButtonContents.Count == ButtonBarNewViewModel.ButtonActions.Count)
            {
                for(int i = 0; i < ButtonBarNewViewModel.ButtonContents.Count; ++i)
                {
                    AddButton(ButtonBarNewViewModel.ButtonContents[i], ButtonBarNewViewModel.ButtonActions[i]);
                }
            }

            UpdateButtons();
        }
        #endregion
    }
}
