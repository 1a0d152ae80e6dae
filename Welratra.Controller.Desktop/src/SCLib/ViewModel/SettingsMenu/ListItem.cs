/*
 * Presents a settings property whose value is picked from a predefined list, which may also accept
 * free text. ExtractValueFromBrowse rebuilds the list items on each device browse, keeps the
 * existing item objects when the list is unchanged, marks the current item selected and reports
 * whether any label is too wide for the normal layout. User selections arrive through CurrentItem
 * and are sent to the device by item ID in SaveCurrentIndex. A send happens when the drop-down
 * closes on a different item, one second after scrolling stops on a closed read-only list, or
 * through SaveCurrentItem when typed text matches an item. lastSentId prevents sending the same ID
 * again while an action is running.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Threading;
    using Welratra.Controller.Desktop.Actions;
    using Welratra.SCLib.Interop;
    using System.Windows.Media;
    using System.Windows.Threading;
    using System.Windows.Controls;

    /// <summary>
    /// A settings menu item where the value is chosen from a list
    /// </summary>
    public class ListItem : TextItem
    {
        /// <summary>
        /// Number of seconds to wait before saving an item selection from the drop-down list so that we don't fire off a
        /// save event for every item the user flies over.
        /// </summary>
        private const int holdoffInterval = 1;

        private bool editable;
        private ObservableCollection<ListSelectionItem> items;
        private bool dropDownOpen;
        /// <summary>
        /// Item that was current when the drop-down opened or the holdoff timer started; a save
        /// happens only if the current ID differs from it.
        /// </summary>
        private ListSelectionItem previousItem;
        /// <summary>
        /// ID from the most recent save; together with IsActionRunning it suppresses a repeat send
        /// of the same ID.
        /// </summary>
        private string lastSentId;
        private ListSelectionItem currentItem;
        /// <summary>
        /// Last value given to the CurrentItem setter, kept even when the setter does not change
        /// the selection; SaveCurrentItem uses it to match typed text.
        /// </summary>
        private ListSelectionItem lastMatchedItem;
        private string currentIconKey;
        /// <summary>
        /// Never shown; it supplies font metrics for measuring item labels. It is declared before
        /// typeface because static initializers run in text order and typeface reads it.
        /// </summary>
        private static TextBlock invisibleTextBlock = new TextBlock { FontFamily = new FontFamily(FontInfo.FontFamily), FontSize = FontInfo.FontSize };
        private static Typeface typeface = new Typeface(
                                                invisibleTextBlock.FontFamily,
                                                invisibleTextBlock.FontStyle,
                                                invisibleTextBlock.FontWeight,
                                                invisibleTextBlock.FontStretch);
        /// <summary>
        /// Each list has its own timer; its Tick handler is attached when it starts and detached
        /// when it is cancelled.
        /// </summary>
        private DispatcherTimer holdoffIntervalTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(holdoffInterval) };
        private bool needsWiderLayout;

        protected override string ExtractValueFromBrowse(SCISettingsProperty sp)
        {
            var list = sp.QueryInterface<SCIStringFromListSettingsProperty>();
            // Free text is allowed only when the property does not require a predefined value.
            Editable = !list.predefinedValueRequired();
            ObservableCollection<ListSelectionItem> newItems =
                new ObservableCollection<ListSelectionItem>();
            SCLib.Collection<SCIResource> values = new SCLib.Collection<SCIResource>(list.getPredefinedValues());
            ListSelectionItem newCurrentItem = null;
            string currentId = list.getResourceID();
            // Recorded so that SaveCurrentItem can tell whether a typed match differs from what
            // the device reports.
            LastBrowseId = currentId;
            bool needsWiderLayoutTestResult = false;
            foreach (SCIResource val in values)
            {
                if (val != null)
                {
                    string id = val.getID();
                    var item = new ListSelectionItem(null) 
                    {
                        Text = val.getName(),
                        IconId = val.getIconID(),
                        Id = id,
                        List = this
                    };
                    newItems.Add(item); ;
                    // If several items share the current ID, the last one wins.
                    if (id == currentId)
                    {
                        newCurrentItem = item;
                    }
                    if (DoesStringNeedWiderLayout(item.Text))
                    {
                        needsWiderLayoutTestResult = true;
                    }
                }
            }

            NeedsWiderLayout = needsWiderLayoutTestResult;

            // Items is replaced only when the lists really differ, which avoids rebinding on every
            // browse. When the list is unchanged, IndexOf finds the equal existing instance, so
            // selection flags land on the objects the UI is bound to. On the first browse the
            // field is still null, so the lists always differ then.
            if (CollectionsDiffer(items, newItems))
            {
                Items = newItems;
            }
            else if (newCurrentItem != null && items != null)
            {
                int index = items.IndexOf(newCurrentItem);
                if (index >= 0)
                {
                    newCurrentItem = items[index];
                }
                else
                {
                    newCurrentItem = null;
                }
            }

            string newValue = list.getValue();
            // Flags move only when the current item changes: the old item is cleared before the
            // new one is marked.
            if (!EqualityComparer<ListSelectionItem>.Default.Equals(currentItem, newCurrentItem))
            {
                if (currentItem != null)
                {
                    currentItem.IsSelected = false;
                }
                currentItem = newCurrentItem;
                if (currentItem != null)
                {
                    currentItem.IsSelected = true;
                }
                if (newCurrentItem != null)
                {
                    CurrentIconKey = newCurrentItem.IconKey;
                }
                else
                {
                    CurrentIconKey = null;
                }
                // In an editable list whose value no longer matches the item's label, no item
                // stays current, so the raw value is shown.
                if (Editable && currentItem != null && currentItem.Text != newValue)
                {
                    currentItem = null;
                }
                OnPropertyChanged("CurrentItem");
            }
            // The result is the displayed text: the item's label when one is current, otherwise
            // the property's raw value.
            return currentItem != null ? currentItem.Text : newValue;
        }

        /// <summary>
        /// Measures the label in the list's font with display text formatting. A width of 190
        /// device-independent units or more counts as too wide, so 190.0 is wide and 189.9 is not.
        /// </summary>
        private bool DoesStringNeedWiderLayout(string text)
        {
            var ft = new FormattedText(text,
                        Thread.CurrentThread.CurrentCulture,
                        invisibleTextBlock.FlowDirection,
                        typeface,
                        invisibleTextBlock.FontSize,
                        invisibleTextBlock.Foreground,
                        null,
                        TextFormattingMode.Display
                        );

           return (ft.Width >= 190); 
        }

        public bool ReadOnly
        {
            get { return !editable; }
        }

        public bool Editable
        {
            get
            {
                return editable;
            }
            private set
            {
                if (editable != value)
                {
                    editable = value;
                    OnPropertyChanged("Editable");
                    OnPropertyChanged("ReadOnly");
                }
            }
        }

        /// <summary>
        /// The getter creates an empty collection on first use, but ExtractValueFromBrowse reads
        /// the field directly.
        /// </summary>
        public ObservableCollection<ListSelectionItem> Items
        {
            get
            {
                if (items == null)
                {
                    items = new ObservableCollection<ListSelectionItem>();
                }
                return items;
            }
            private set
            {
                if (CollectionsDiffer(items, value))
                {
                    items = value;
                    OnPropertyChanged("Items");
                }
            }
        }

        /// <summary>
        /// Two nulls are equal, one null differs and different counts differ. Otherwise elements
        /// are compared by index from the end, so [A,B] and [A,C] differ at index 1 on the first
        /// comparison.
        /// </summary>
        private static bool CollectionsDiffer<T>(ObservableCollection<T> collection1, ObservableCollection<T> collection2) where T : IEquatable<T>
        {
            if ((collection1 == null) != (collection2 == null))
            {
                return true;
            }
            if (collection1 == null)
            {
                return false;
            }
            Debug.Assert((collection1 != null) && (collection2 != null));
            if (collection1.Count != collection2.Count)
            {
                return true;
            }
            int i = collection1.Count;
            while (i > 0)
            {
                --i;
                if (!EqualityComparer<T>.Default.Equals(collection1[i], collection2[i]))
                {
                    return true;
                }
            }
            return false;
        }

        public bool DropDownOpen
        {
            get
            {
                return dropDownOpen;
            }
            set
            {
                // Ignored while no browse item is bound. The open and close callbacks run before
                // the field changes.
                if (BrowseItem != null)
                {
                    if (dropDownOpen != value)
                    {
                        if (dropDownOpen)
                        {
                            OnDropDownClosed();
                        }
                        else
                        {
                            OnDropDownOpened();
                        }
                        dropDownOpen = value;
                    }
                }
            }
        }

        private void OnDropDownOpened()
        {
            previousItem = currentItem;
        }

        private void OnDropDownClosed()
        {
            if (currentItem != null)
            {
                // A null previousItem, meaning nothing was selected when the list opened, counts
                // as a change.
                if (previousItem == null || currentItem.Id != previousItem.Id)
                {
                    SaveCurrentIndex();
                }
            }
        }

        protected override void SaveCurrentItem()
        {
            // if the item matching Value is different than the current browse and it's not the current browse,
            // update the UI first
            if (lastMatchedItem != null && 
                lastMatchedItem.Id != LastBrowseId &&
                lastMatchedItem.Text == Value &&
                BrowseItem != null)
            {
                // The matched item is applied directly, bypassing the CurrentItem setter's
                // drop-down and read-only condition, before its ID is sent.
                currentItem = lastMatchedItem;
                OnPropertyChanged("CurrentItem");
                SaveCurrentIndex();
            }
            else
            {
                base.SaveCurrentItem();
            }
        }

        private void SaveCurrentIndex()
        {
            // Sends unless an action is still running for the same ID. currentItem must be
            // non-null here, and each caller ensures this.
            if (!IsActionRunning() || lastSentId != currentItem.Id)
            {
                var a = GetNoArgsAction();
                if (a != null)
                {
                    var pb = a.getPropertyBag();
                    if (pb != null)
                    {
                        // The ID is sent rather than the label, and the boolean flag marks the
                        // input as an ID.
                        pb.setStrProp(sclib.SCACTN_PROP_SETTINGSUSERINPUT, currentItem.Id);
                        pb.setBoolProp(sclib.SCACTN_BOOL_SETTINGSUSERINPUT_IS_ID, true);
                    }
                    DisplayMessagePopupAction.SuppressAnyMessagePopupsFromThisAction(a);
                    // Recorded before the action runs, so another save for the same ID while it is
                    // running is skipped.
                    lastSentId = currentItem.Id;
                    PerformAction(a);
                }
            }
        }

        protected string LastBrowseId
        {
            get;
            set;
        }

        public ListSelectionItem CurrentItem
        {
            get
            {
                return currentItem;
            }
            set
            {
                if (!EqualityComparer<ListSelectionItem>.Default.Equals(currentItem, value))
                {
                    // The new value is applied only while the drop-down is open or the list is
                    // read-only; in a closed editable list only lastMatchedItem is updated.
                    if (DropDownOpen || ReadOnly)
                    {
                        // A change between two items on a closed read-only list has no drop-down
                        // close to trigger a save, so it starts or extends the holdoff instead.
                        if (!DropDownOpen && currentItem != null && value != null)
                        {
                            PetHoldoffTimer();
                        }
                        if (currentItem != null)
                        {
                            currentItem.IsSelected = false;
                        }
                        currentItem = value;
                        if (value != null)
                        {
                            // The icon key is updated only for a non-null value; clearing the
                            // selection keeps the previous icon key.
                            CurrentIconKey = value.IconKey;
                            currentItem.IsSelected = true;
                        }
                    }
                }
                lastMatchedItem = value;
            }
        }

        /// <summary>
        /// Pet the holdoff interval timer to ensure that it doesn't expire.
        /// </summary>
        private void PetHoldoffTimer()
        { 
            // Restarting a running timer pushes the save back a full second from the latest
            // change. For example, changes at 0.0 s, 0.5 s and 0.8 s lead to a single tick at 1.8
            // s.
            if (holdoffIntervalTimer.IsEnabled)
            {
                holdoffIntervalTimer.Stop();
                holdoffIntervalTimer.Start();
            }
            else
            {
                // Runs before the setter assigns the new value, so previousItem holds the item
                // from before the first change of the burst.
                previousItem = currentItem;
                holdoffIntervalTimer.Tick += new EventHandler(holdoffIntervalTimer_Tick);
                holdoffIntervalTimer.Start();
            }
        }

        /// <summary>
        /// Disable the holdoff interval timer and save the current index with SC.
        /// </summary>
        private void holdoffIntervalTimer_Tick(object sender, EventArgs e)
        {
            CancelHoldoffTimer();
            // Cancelling first detaches the handler. A burst that returns to its starting item,
            // such as A to B to A, sends nothing.
            if (BrowseItem != null && previousItem != null && currentItem != null && previousItem.Id != currentItem.Id)
            {
                SaveCurrentIndex();
            }
        }

        /// <summary>
        /// Disable the holdoff interval timer.
        /// </summary>
        private void CancelHoldoffTimer()
        {
            // Stops and detaches only while the timer runs, matching PetHoldoffTimer, which
            // attaches the handler only when it starts the timer.
            if (holdoffIntervalTimer.IsEnabled)
            {
                holdoffIntervalTimer.Stop();
                holdoffIntervalTimer.Tick -= new EventHandler(holdoffIntervalTimer_Tick);
            }
        }

        public override void Invalidate()
        {
            base.Invalidate();
            // The holdoff interval timer should be disabled when the screen is invalidated.  Failure to do so results in
            // inappropriate behavior (and even possible crashes during teardown).
            CancelHoldoffTimer();
        }

        public string CurrentIconKey
        {
            get
            {
                return currentIconKey;
            }
            set
            {
                if (currentIconKey != value)
                {
                    currentIconKey = value;
                    OnPropertyChanged("CurrentIconKey");
                }
            }
        }

        /// <summary>
        /// Set by ExtractValueFromBrowse when any label measures 190 units or wider.
        /// </summary>
        public bool NeedsWiderLayout
        {
            get
            {
                return needsWiderLayout;
            }
            set
            {
                if (needsWiderLayout != value)
                {
                    needsWiderLayout = value;
                    OnPropertyChanged("NeedsWiderLayout");
                }
            }
        }
    }
}
