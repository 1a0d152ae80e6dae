/*
 * Keeps a bindable, ordered list of alarm wrappers in step with an alarm manager, and exposes
 * formatted current date, time and time zone strings from the household's date-time manager.
 * Update attaches a new manager: it tears down the old state through Invalidate, subscribes to
 * alarm and date-time events, and fills the list through AlarmsChanged. Each AlarmsChanged call
 * rebuilds wrappers from the manager, merges them into the existing collection so equal entries
 * keep their wrapper instance, and then restores or picks a selection. Date-time events and a
 * minute timer only raise property-change notifications, and the string getters read fresh values
 * from the manager on every call.
 */
using System;
using System.Collections.ObjectModel;
using Welratra.SCLib.Interop;
using System.Windows;
using Welratra.Controller.Desktop.Actions;
using System.Windows.Threading;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class AlarmViewModel : AbstractViewModel<SCIAlarmManager>
    {
        /// <summary>
        /// Backing store for AlarmList. The setter merges into this one instance rather than
        /// replacing it, so anything bound to the collection keeps seeing the same object.
        /// </summary>
        public ObservableCollection<AlarmWrapper> alarmList = new ObservableCollection<AlarmWrapper>();
        private SCIAlarmManager alarmManager = null;
        private SCIDateTimeManager dateTimeManager = null;
        private AlarmManagerEventSink alarmManagerEventSink = null;
        private DateTimeManagerEventSink dateTimeManagerEventSink = null;
        private AlarmWrapper selectedAlarm = null;
        /// <summary>
        /// A single timer reused for every minute refresh; the CurrentTime getter re-arms it and
        /// Invalidate stops it.
        /// </summary>
        private DispatcherTimer updateIntervalTimer = new DispatcherTimer();

        public override void Update(SCIAlarmManager model)
        {
            // Re-passing the attached manager does nothing, so subscriptions are not duplicated.
            if (this.alarmManager != model)
            {
                this.IsModelValid = false;

                // Invalidate clears the list, unhooks both event sinks, stops the timer and nulls
                // dateTimeManager. The block below therefore fetches the date-time manager again
                // and subscribes afresh.
                this.Invalidate();

                this.alarmManager = model;
                this.alarmManagerEventSink = new AlarmManagerEventSink(model);
                this.alarmManagerEventSink.AlarmsChanged.Event += AlarmsChanged;
                // Fills the list once at once, before any change event has arrived, using the
                // manager just stored in alarmManager.
                this.AlarmsChanged(model, EventArgs.Empty);

                if (this.dateTimeManager == null)
                {
                    SCIHousehold household = Listener.Singleton.Library.Library.getHousehold();

                    this.dateTimeManager = household.getDateTimeManager();
                    this.dateTimeManagerEventSink = new DateTimeManagerEventSink(this.dateTimeManager);
                    this.dateTimeManagerEventSink.DateFormatChanged.Event += new EventHandler<EventArgs>(DateFormatChanged_Event);
                    this.dateTimeManagerEventSink.TimeFormatChanged.Event += TimeFormatChanged_Event;
                    this.dateTimeManagerEventSink.TimeGenerationChanged.Event += TimeGenerationChanged_Event;
                    this.dateTimeManagerEventSink.TimeServerChanged.Event += TimeServerChanged_Event;
                    this.dateTimeManagerEventSink.TimeStatusChanged.Event += TimeStatusChanged_Event;
                    this.dateTimeManagerEventSink.TimeZoneChanged.Event += TimeZoneChanged_Event;

                    // Bound views re-read the three strings; reading CurrentTime also arms the
                    // minute timer.
                    OnPropertyChanged("CurrentDate");
                    OnPropertyChanged("CurrentTime");
                    OnPropertyChanged("CurrentTimeZone");
                }

                // IsModelValid was cleared above, so the model only reads as valid once both
                // managers are wired.
                this.IsModelValid = true;
            }
        }

        private void TimeZoneChanged_Event(object sender, EventArgs e)
        {
            OnPropertyChanged("CurrentTimeZone");            
        }

        private void TimeStatusChanged_Event(object sender, EventArgs e)
        {
            OnPropertyChanged("CurrentDate");
            OnPropertyChanged("CurrentTime");
            OnPropertyChanged("CurrentTimeZone");
        }

        private void TimeServerChanged_Event(object sender, EventArgs e)
        {
            OnPropertyChanged("CurrentDate");
            OnPropertyChanged("CurrentTime");
            OnPropertyChanged("CurrentTimeZone");
        }

        private void TimeGenerationChanged_Event(object sender, EventArgs e)
        {
            OnPropertyChanged("CurrentDate");
            OnPropertyChanged("CurrentTime");
            OnPropertyChanged("CurrentTimeZone");
        }
        
        private void TimeFormatChanged_Event(object sender, EventArgs e)
        {
            if (this.alarmManager != null)
            {
                // Rebuilds the wrapper list from the manager; the null check skips this when no
                // manager is attached.
                AlarmsChanged(this.alarmManager, EventArgs.Empty);
            }
                                                                     
            OnPropertyChanged("CurrentTime");
        }

        private void DateFormatChanged_Event(object sender, EventArgs e)
        {
            OnPropertyChanged("CurrentDate");
        }

        public ObservableCollection<AlarmWrapper> AlarmList
        {
            get
            {
                return alarmList;
            }

            // Merges the given list into the existing collection instead of replacing it. Null
            // invalidates and removes every wrapper. Otherwise, position by position, a matching
            // existing wrapper (by Equals) is kept and given the new SCIAlarm, and the new wrapper
            // is invalidated; a match further down is moved up first; anything else is inserted or
            // appended. Example: existing [A,B,C], new [B',C']: B moves to 0 giving [B,A,C], C
            // moves to 1 giving [B,C,A], and the tail loop invalidates and removes A.
            private set
            {
                if (value == null)
                {
                    foreach (AlarmWrapper alarm in this.alarmList)
                    {
                        alarm.Invalidate();
                    }
                    this.alarmList.Clear();
                }
                else
                {
                    for (int i = 0; i < value.Count; i++)
                    {
                        AlarmWrapper newAlarm = value[i];

                        if (this.alarmList.Count > i)
                        {
                            if (this.alarmList[i].Equals(newAlarm))
                            {
                                this.alarmList[i].Alarm = newAlarm.Alarm;
                                newAlarm.Invalidate();
                            }
                            else
                            {
                                int index = this.alarmList.IndexOf(newAlarm);

                                // IndexOf returns -1 when no existing wrapper matches, and that
                                // case also falls to the insert branch.
                                if (index > i)
                                {
                                    this.alarmList.Move(index, i);
                                    this.alarmList[i].Alarm = newAlarm.Alarm;
                                    newAlarm.Invalidate();
                                }
                                else
                                {
                                    this.alarmList.Insert(i, newAlarm);
                                }
                            }
                        }
                        else
                        {
                            this.alarmList.Add(newAlarm);
                        }
                    }
                    // Walks backwards so RemoveAt does not shift indexes still to be visited;
                    // afterwards the collection has exactly value.Count items.
                    for (int i = this.alarmList.Count - 1; i >= value.Count; i--)
                    {
                        this.alarmList[i].Invalidate();
                        this.alarmList.RemoveAt(i);
                    }
                }
            }
        }

        public AlarmWrapper SelectedAlarm
        {
            get
            {
                return this.selectedAlarm;
            }
            set
            {
                // Only a different instance counts as a change, so setting the same wrapper raises
                // no notification.
                if (!Object.ReferenceEquals(this.selectedAlarm, value))
                {
                    this.selectedAlarm = value;

                    if (value != null)
                    {
                        // Choosing a real alarm drops any pending NewAlarm, so AlarmsChanged will
                        // not later move the selection to it.
                        this.NewAlarm = null;
                    }
                    
                    OnPropertyChanged("SelectedAlarm");
                }
            }
        }

        private Window alertWindow;
        public Window AlertWindow
        {
            get
            {
                return this.alertWindow;
            }
            set
            {
                if (!Object.ReferenceEquals(this.alertWindow, value))
                {
                    this.alertWindow = value;

                    if (this.AlarmList != null)
                    {
                        // Every wrapper is given the window, and AlarmsChanged hands the same
                        // window to each wrapper it creates.
                        this.UpdateAlertWindow();
                    }
                }
            }
        }

        private void UpdateAlertWindow()
        {
            foreach (AlarmWrapper alarm in this.AlarmList)
            {
                alarm.AlertWindow = this.AlertWindow;
            }
        }

        public string CurrentTime
        {
            get
            {
                // Each read restarts the timer, so repeated reads never stack Tick handlers.
                if (this.updateIntervalTimer.IsEnabled)
                {
                    this.updateIntervalTimer.Stop();
                    this.updateIntervalTimer.Tick -= updateIntervalTimer_Tick;
                }

                SCISystemTime systemTime = (this.dateTimeManager != null) ? this.dateTimeManager.getCurrentLocalTime() : null;
                // Fires just after the next minute starts: at second 45 the interval is 60 - 45 +
                // 1 = 16 seconds. Without a system time it retries after 10 seconds.
                int secondsTillNextMinute = ((systemTime != null) ? 60 - systemTime.getSecond() + 1 : 10);                

                this.updateIntervalTimer.Interval = TimeSpan.FromSeconds(secondsTillNextMinute);
                this.updateIntervalTimer.Tick += updateIntervalTimer_Tick;
                this.updateIntervalTimer.Start();

                return ((this.dateTimeManager != null) ? this.dateTimeManager.getFormattedLocalTime() : null);
            }
        }

        /// <summary>
        /// Unhooks itself, so the next refresh depends on something reading CurrentTime again after
        /// the notification, which re-arms the timer.
        /// </summary>
        void updateIntervalTimer_Tick(object sender, EventArgs e)
        {
            this.updateIntervalTimer.Tick -= this.updateIntervalTimer_Tick;
            OnPropertyChanged("CurrentTime");
            OnPropertyChanged("CurrentDate");
            OnPropertyChanged("CurrentTimeZone");

        }

        public string CurrentDate
        {
            get
            {
                return (this.dateTimeManager != null) ? this.dateTimeManager.getFormattedLocalDate(false, false) : null;
            }
        }

        public string CurrentTimeZone
        {
            get
            {
                SCITimeZone timeZone = (this.dateTimeManager != null) ? this.dateTimeManager.getTimeZone() : null;

                return (timeZone != null) ? timeZone.getShortName() : null;
            }
        }


        /// <summary>
        /// Reads the list from the stored alarmManager, not from sender. Keeps IsModelValid false
        /// while it works and restores the earlier value at the end.
        /// </summary>
        private void AlarmsChanged(object sender, EventArgs e)
        {
            ObservableCollection<AlarmWrapper> wrappedAlarms = new ObservableCollection<AlarmWrapper>();
            
            Collection<SCIAlarm> alarms = new Collection<SCIAlarm>(this.alarmManager.getAlarms());

            bool lastValid = this.IsModelValid;
            this.IsModelValid = false;
            
            // Keep track of current selection
            AlarmWrapper lastSelection = this.selectedAlarm;

            AlarmWrapper newSelection = null;

            // The position of the old selection is the last fallback used when no matching wrapper
            // is found.
            int selectionIndex = -1;
            if (this.selectedAlarm != null)
            {
                if (AlarmList != null)
                    selectionIndex = AlarmList.IndexOf(this.selectedAlarm);

				this.selectedAlarm = null;
            }

            foreach ( SCIAlarm alarm in alarms )
            {
                // Each alarm gets a fresh wrapper; the merge below decides whether it or an
                // existing wrapper ends up in the list.
                AlarmWrapper wrapper = new AlarmWrapper(alarm);
                wrapper.AlertWindow = AlertWindow;
                AlarmWrapper wrapper2 = wrapper;
                wrappedAlarms.Add(wrapper2);
                
                if (this.NewAlarm != null)
                {
                    // Select new alarm added to collection
                    if (wrapper2.Equals(this.NewAlarm))
                    {
                        this.selectedAlarm = wrapper2;
                        this.NewAlarm = null;
                    }
                    else if (wrapper2.EqualsIgnoringId(this.NewAlarm))
                    {
                        // Possibly the corresponding alarm back from the Model layer, so we'll keep track of it in case it comes
                        //  up before the actual instance and becomes selected.
                        this.selectedAlarm = wrapper2;
                    }
                }

                // Skipped once a NewAlarm match has been chosen, so a pending new alarm takes
                // priority over the old selection.
                if (selectedAlarm == null && lastSelection != null)
                {
                    // Preselect alarm that was selected before collection update
                    if (wrapper2.Equals(lastSelection))
                    {
                        if (this.NewAlarm != null)
                        {
                            // If newly added alarm is present, this was probably a pre-update of a new alarm, let's hold off to select it until the newly added one comes in
                            newSelection = wrapper2;
                        }
                        else
                        {
                            this.selectedAlarm = wrapper2;
                        }
                    }
                    else if ( newSelection == null && wrapper2.EqualsIgnoringId(lastSelection))
                    {
                        // Look at alarms that are only equal on non-editable values and keep track of them only in case we don't find
                        //  a more perfect match
                        newSelection = wrapper2;
                    }
                }
            }

            // The merge keeps the existing wrappers wherever they compare equal, so selectedAlarm
            // may point to a new wrapper that has just been invalidated; the selection is read
            // back from AlarmList by index.
            AlarmList = wrappedAlarms;

            if (this.selectedAlarm != null)
            {
                // The merge leaves AlarmList in the same order and length as wrappedAlarms.
                // Writing the field directly skips the setter, so NewAlarm is not cleared here.
                this.selectedAlarm = AlarmList[wrappedAlarms.IndexOf(this.selectedAlarm)];
            }
            
            if ( this.selectedAlarm == null )
            {
                if (newSelection != null)
                {
                    // Goes through the property, so a non-null choice also clears NewAlarm and
                    // raises its own notification.
                    SelectedAlarm = AlarmList[wrappedAlarms.IndexOf(newSelection)];
                }
                else
                {

                    // Covers a deleted last item: an old index of 3 in a list that shrank to 3
                    // items becomes 2, selecting the new last alarm.
                    if (selectionIndex == AlarmList.Count)
                        --selectionIndex;

                    // An index of -1 (nothing selected before) or one past the end falls through
                    // to the first alarm. Any non-empty list therefore ends up with a selection,
                    // and an empty one leaves it null.
                    if (selectionIndex >= 0 && selectionIndex < AlarmList.Count)
                    {
                        SelectedAlarm = AlarmList[selectionIndex];
                    }
                    else if (AlarmList.Count > 0)
                    {
                        SelectedAlarm = AlarmList[0];
                    }
                }
            }

            // Raised in every case, because the branches that write the field directly raise
            // nothing themselves.
            OnPropertyChanged("SelectedAlarm");

            this.IsModelValid = lastValid;

            // The collection was changed in place. This tells bindings that read the property
            // itself.
            OnPropertyChanged("AlarmList");
        }

        public override void Invalidate()
        {
            this.IsModelValid = false;

            // Goes through the setter's null branch, which invalidates each wrapper before
            // clearing. The selected wrapper and NewAlarm are left as they are.
            this.AlarmList = null;

            if (this.alarmManagerEventSink != null)
            {
                this.alarmManagerEventSink.AlarmsChanged.Event -= AlarmsChanged;
                this.alarmManagerEventSink = null;
            }
            this.alarmManager = null;
            if (updateIntervalTimer.IsEnabled)
            {
                this.updateIntervalTimer.Stop();
                updateIntervalTimer.Tick -= updateIntervalTimer_Tick;
            }
            
            if (this.dateTimeManagerEventSink != null)
            {
                // A new delegate with the same target and method compares equal, so this removes
                // the handler added in Update.
                this.dateTimeManagerEventSink.DateFormatChanged.Event -= new EventHandler<EventArgs>(DateFormatChanged_Event);
                this.dateTimeManagerEventSink.TimeFormatChanged.Event -= TimeFormatChanged_Event;
                this.dateTimeManagerEventSink.TimeGenerationChanged.Event -= TimeGenerationChanged_Event;
                this.dateTimeManagerEventSink.TimeServerChanged.Event -= TimeServerChanged_Event;
                this.dateTimeManagerEventSink.TimeStatusChanged.Event -= TimeStatusChanged_Event;
                this.dateTimeManagerEventSink.TimeZoneChanged.Event -= TimeZoneChanged_Event;

                
                this.dateTimeManagerEventSink = null;
            }
            
            this.dateTimeManager = null;
        }

        /// <summary>
        /// Does nothing without a selection. Otherwise it asks the manager for a delete action on
        /// the selected alarm and performs it only when one is returned, tagging it first with the
        /// alert window when there is one.
        /// </summary>
        public void RemoveAlarm()
        {
            if (SelectedAlarm != null)
            {
                SCIActionContext action = alarmManager.createDeleteAlarmAction(SelectedAlarm.Alarm);
                if (action != null)
                {
                    if (this.AlertWindow != null)
                    {
                        AbstractAction.AddLaunchingWindowToPropertyBag(action, this.AlertWindow);
                    }

                    action.perform();
                }
            }
        }

        public SCIAlarmManager AlarmManager
        {
            get
            {
                return this.alarmManager;
            }
        }

		/// <summary>
		/// A pending alarm to select once it appears. AlarmsChanged clears it on an exact match,
		/// and setting a non-null SelectedAlarm clears it as well.
		/// </summary>
		public AlarmWrapper NewAlarm 
        { 
            get; 
            set; 
        }
    }
}
