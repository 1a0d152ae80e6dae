/*
 * Keeps a bindable list of alarm wrappers, and the household's current date, time and time zone,
 * in step with the alarm and date-time managers. Update attaches to a new alarm manager and
 * subscribes to its alarm-change sink and to the household date-time sink. It then runs
 * AlarmsChanged, which builds wrappers from getAlarms(), reconciles them into AlarmList in place
 * and picks a selection. The selection prefers NewAlarm, then the previous selection, then the old
 * index, then the first entry. A DispatcherTimer is re-armed on each read of CurrentTime, so
 * bindings refresh just after each minute turns. Invalidate detaches every sink and timer handler
 * and clears the list, and Update calls it before attaching a new model.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using Welratra.Controller.Common;
using Welratra.Controller.Desktop.Main;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.Actions;


namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class AlarmViewModel : AbstractViewModel<SCIAlarmManager>
    {
        // Cached from model
        private SCIAlarmManager alarmManager;
        /// <summary>
        /// Fetched from the household rather than passed in. It is null until Update runs and again
        /// after Invalidate, and while it is null the clock properties return null.
        /// </summary>
        private SCIDateTimeManager dateTimeManager;

        // Destroyable event sinks
        private AlarmManagerEventSink alarmManagerEventSink;
        private DateTimeManagerEventSink dateTimeManagerEventSink;

        // Properties
        private AlarmWrapper selectedAlarm;
        /// <summary>
        /// Handed on to every wrapper so that their save actions, and RemoveAlarm, attach this
        /// window as the launching window.
        /// </summary>
        private Window alertWindow;

        /// <summary>
        /// Does nothing when the same manager is passed again. Order matters here. Invalidate must
        /// drop the old sinks before alarmManager is replaced. alarmManager must be set before
        /// AlarmsChanged runs, because that method reads the alarms from the field, not from its
        /// sender.
        /// </summary>
        public override void Update(SCIAlarmManager model)
        {
            if (alarmManager != model)
            {
                IsModelValid = false;
                Invalidate();
                alarmManager = model;

                alarmManagerEventSink = new AlarmManagerEventSink(model);
                alarmManagerEventSink.AlarmsChanged.Event += AlarmsChanged;
                // Builds the initial list. AlarmsChanged saves and restores IsModelValid, so the
                // flag stays false until the end of Update.
                this.AlarmsChanged(model, EventArgs.Empty);

                // Invalidate above has set dateTimeManager to null, so this block runs on each
                // model change and subscribes again to the household date-time sink.
                if (dateTimeManager == null)
                {
                    SCIHousehold household = Listener.Singleton.Library.Library.getHousehold();
                    dateTimeManager = household.getDateTimeManager();

                    dateTimeManagerEventSink = new DateTimeManagerEventSink(dateTimeManager);
                    dateTimeManagerEventSink.DateFormatChanged.Event += DateFormatChanged_Event;
                    dateTimeManagerEventSink.TimeFormatChanged.Event += TimeFormatChanged_Event;
                    dateTimeManagerEventSink.TimeGenerationChanged.Event += TimeGenerationChanged_Event;
                    dateTimeManagerEventSink.TimeServerChanged.Event += TimeServerChanged_Event;
                    dateTimeManagerEventSink.TimeStatusChanged.Event += TimeStatusChanged_Event;
                    dateTimeManagerEventSink.TimeZoneChanged.Event += TimeZoneChanged_Event;

                    // Bindings re-read the three clock properties, and reading CurrentTime also
                    // starts the minute timer.
                    OnPropertyChanged("CurrentDate");
                    OnPropertyChanged("CurrentTime");
                    OnPropertyChanged("CurrentTimeZone");
                }
  
                IsModelValid = true;
            }
        }

        private void TimeZoneChanged_Event(object sender, EventArgs e)
        {
            OnPropertyChanged("CurrentTimeZone");
        }

        /// <summary>
        /// Status, server and generation changes can move the clock itself, so all three clock
        /// values are refreshed here and in the two handlers below.
        /// </summary>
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

        /// <summary>
        /// Rebuilds the whole alarm list because each wrapper's DisplayTime text comes from the
        /// alarm's formatted time, which follows the time format.
        /// </summary>
        private void TimeFormatChanged_Event(object sender, EventArgs e)
        {
            if (alarmManager != null)
            {
                AlarmsChanged(alarmManager, EventArgs.Empty);
            }
            OnPropertyChanged("CurrentTime");
        }

        private void DateFormatChanged_Event(object sender, EventArgs e)
        {
            OnPropertyChanged("CurrentDate");
        }

        

#region Properties

        public ObservableCollection<AlarmWrapper> alarmList = new ObservableCollection<AlarmWrapper>();
        public ObservableCollection<AlarmWrapper> AlarmList
        {
            get { return alarmList; }
            // Reconciles the stored collection against the incoming list in place instead of
            // replacing it. Existing wrapper objects, their bindings and the selected instance
            // therefore survive. Items match by Id through AlarmWrapper.Equals. A null value
            // invalidates and removes every item.
            private set
            {
                if (value == null)
                {
                    foreach (var item in alarmList)
                    {
                        item.Invalidate();
                    }
                    alarmList.Clear();
                }
                else
                {
                    // idx outlives the loop and marks where the reconciled part of the list ends.
                    int idx;
                    for (idx = 0; idx < value.Count; idx++)
                    {
                        AlarmWrapper incomingItem = value[idx];

                        // if we already have this item at this index, just update it.
                        if (alarmList.Count > idx)
                        {
                            // Same Id at the same position: the existing wrapper takes the new
                            // SCIAlarm, and the incoming duplicate is invalidated so its event
                            // sink is unsubscribed.
                            if (alarmList[idx].Equals(incomingItem))
                            {
                                alarmList[idx].Alarm = incomingItem.Alarm;
                                incomingItem.Invalidate();
                                continue;
                            }

                            int resetIndex;

                            // IndexOf returns -1 when the Id is absent, which is never greater
                            // than idx, so only a match further down is moved up. Trace with
                            // stored [A,B,C] and incoming [B,C]: B moves from 1 to 0, giving
                            // [B,A,C]. C moves from 2 to 1, giving [B,C,A]. The tail loop then
                            // removes A.
                            if ((resetIndex = alarmList.IndexOf(incomingItem)) > idx)
                            {
                                alarmList.Move(resetIndex, idx);
                                alarmList[idx].Alarm = incomingItem.Alarm;
                                incomingItem.Invalidate();
                                continue;
                            }

                            // Not found after idx, so the incoming wrapper is inserted here and
                            // the rest shift down.
                            alarmList.Insert(idx, incomingItem);
                        }
                        else
                        {
                            alarmList.Add(incomingItem);
                        }
                    }

                    // Everything at or past idx was absent from the incoming list. Removing from
                    // the end keeps the lower indices valid while deleting.
                    for (int deleteIndex = alarmList.Count - 1; deleteIndex >= idx; deleteIndex--)
                    {
                        alarmList[deleteIndex].Invalidate();
                        alarmList.RemoveAt(deleteIndex);
                    }
                }
            }
        }

        public AlarmWrapper SelectedAlarm
        {
            get { return selectedAlarm; }
            // A non-null selection clears NewAlarm, ending any pending wait for a just-created
            // alarm to appear.
            set
            {
                if (selectedAlarm != value)
                {
                    selectedAlarm = value;
                    if (value != null)
                    {
                        NewAlarm = null;
                    }
                    OnPropertyChanged("SelectedAlarm");
                }
            }
        }

        public Window AlertWindow
        {
            get { return alertWindow; }
            // The new window is pushed to every existing wrapper. Wrappers built later receive it
            // in AlarmsChanged.
            set
            {
                if (alertWindow != value)
                {
                    alertWindow = value;
                    if (AlarmList != null)
                    {
                        UpdateAlertWindow();
                    }
                }
            }
        }

        private void UpdateAlertWindow()
        {
            foreach (AlarmWrapper wrapper in AlarmList)
            {
                wrapper.AlertWindow = AlertWindow;
            }
        }

        /// <summary>
        /// Shared by CurrentTime and Invalidate. Its handler is detached before each re-arm, so it
        /// is not attached twice.
        /// </summary>
        private readonly DispatcherTimer updateIntervalTimer = new DispatcherTimer();
        public string CurrentTime
        {
            // Every read stops and restarts the timer. The interval lands one second past the next
            // minute: at 14 seconds it is (60 - 14) + 1 = 47 seconds. With no manager or no local
            // time, it falls back to 10 seconds.
            get
            {
                if (updateIntervalTimer.IsEnabled)
                {
                    updateIntervalTimer.Stop();
                    updateIntervalTimer.Tick -= updateIntervalTimer_Tick;
                }

                var time = (dateTimeManager != null) ? dateTimeManager.getCurrentLocalTime() : null;
                var updateInterval = (time != null) ? (60 - time.getSecond()) + 1 : 10;
                updateIntervalTimer.Interval = TimeSpan.FromSeconds(updateInterval);

                updateIntervalTimer.Tick += updateIntervalTimer_Tick;
                updateIntervalTimer.Start();

                if (dateTimeManager == null)
                {
                    return (null);
                }
                return (dateTimeManager.getFormattedLocalTime());
            }
        }

        /// <summary>
        /// Detaches itself and raises the clock notifications. The handler is attached again only
        /// when a binding reads CurrentTime in response.
        /// </summary>
        private void updateIntervalTimer_Tick(object sender, EventArgs e)
        {
            updateIntervalTimer.Tick -= updateIntervalTimer_Tick;
            OnPropertyChanged("CurrentTime");
            OnPropertyChanged("CurrentDate");
            OnPropertyChanged("CurrentTimeZone");
        }

        public string CurrentDate
        {
            get
            {
                if (dateTimeManager == null)
                {
                    return (null);
                }
                return (dateTimeManager.getFormattedLocalDate(/* forceLocal */ false, /* forceISO */ false));
            }
        }

        public string CurrentTimeZone
        {
            get
            {
                // A missing manager and a missing time zone both yield null.
                SCITimeZone timeZone = (dateTimeManager != null) ? dateTimeManager.getTimeZone() : null;
                if (timeZone == null)
                {
                    return (null);
                }
                return timeZone.getShortName();
            }
        }

#endregion

        /// <summary>
        /// Builds a fresh wrapper for every alarm and chooses the selection during the same pass.
        /// It writes the selectedAlarm field directly, so the property setter does not clear
        /// NewAlarm and no notification fires at each step. A single SelectedAlarm notification is
        /// raised at the end.
        /// </summary>
        private void AlarmsChanged(object sender, EventArgs e)
        {
            ObservableCollection<AlarmWrapper> newList = new ObservableCollection<AlarmWrapper>();
            Collection<SCIAlarm> alarms = new Collection<SCIAlarm>(alarmManager.getAlarms());

            bool wasModelValid = IsModelValid;
            // Marks the model invalid while the list is rebuilt, and the caller's value is
            // restored afterwards.
            IsModelValid = false;
            AlarmWrapper oldSelectedAlarm = selectedAlarm;
            AlarmWrapper resetSelectedAlarm = null;
            int oldAlarmIndex = -1;
            if (selectedAlarm != null)
            {
                if (AlarmList != null)
                {
                    // Remembered so that, if the selected alarm disappears, the alarm now at the
                    // same position can be picked.
                    oldAlarmIndex = AlarmList.IndexOf(selectedAlarm);
                }

                selectedAlarm = null;
            }

            foreach (SCIAlarm alarm in alarms)
            {
                AlarmWrapper wrapper = new AlarmWrapper(alarm){AlertWindow = AlertWindow};
                newList.Add(wrapper);

                // A pending NewAlarm wins. An Id match selects the wrapper and ends the wait. A
                // time-and-device match selects it but keeps NewAlarm, so a later rebuild can
                // still find the Id match. Either way, the old-selection checks are skipped for
                // that alarm.
                if (NewAlarm != null)
                {
                    if (wrapper.Equals(NewAlarm))
                    {
                        selectedAlarm = wrapper;
                        NewAlarm = null;
                        continue;
                    }

                    if (wrapper.EqualsIgnoringId(NewAlarm))
                    {
                        selectedAlarm = wrapper;
                        continue;
                    }
                }

                if (selectedAlarm == null && oldSelectedAlarm != null)
                {
                    // Same Id as the old selection: it becomes the choice, unless NewAlarm is
                    // still pending, in which case it is only the fallback.
                    if (wrapper.Equals(oldSelectedAlarm))
                    {
                        if (NewAlarm != null)
                        {
                            resetSelectedAlarm = wrapper;
                        }
                        else
                        {
                            selectedAlarm = wrapper;
                        }
                        continue;
                    }

                    // Only the first time-and-device match becomes the fallback.
                    if (resetSelectedAlarm == null && wrapper.EqualsIgnoringId(oldSelectedAlarm))
                    {
                        resetSelectedAlarm = wrapper;
                    }
                }
            }

            AlarmList = newList;
            if (selectedAlarm != null)
            {
                // Swaps the freshly built wrapper for the instance that the AlarmList setter kept.
                // After reconciliation both lists hold the same Ids in the same order, so the
                // index carries over.
                selectedAlarm = AlarmList[newList.IndexOf(selectedAlarm)];
            }
            if (resetSelectedAlarm != null)
            {
                resetSelectedAlarm = AlarmList[newList.IndexOf(resetSelectedAlarm)];
            }

            if (selectedAlarm == null)
            {
                if (resetSelectedAlarm != null)
                {
                    SelectedAlarm = resetSelectedAlarm;
                }
                else
                {
                    // The old index is one past the end when the last alarm was removed. For
                    // example, index 2 in a list that now has two alarms selects index 1.
                    if (oldAlarmIndex == AlarmList.Count)
                    {
                        oldAlarmIndex--;
                    }

                    // An index still in range reselects whichever alarm now sits there. Otherwise
                    // the first alarm is taken, and an empty list leaves nothing selected.
                    if ((oldAlarmIndex >= 0) && (oldAlarmIndex < AlarmList.Count))
                    {
                        SelectedAlarm = AlarmList[oldAlarmIndex];
                    }
                    else if (AlarmList.Count > 0)
                    {
                        SelectedAlarm = AlarmList[0];
                    }
                }
            }

            // Raised even when the setter already ran, because the direct field writes above raise
            // nothing.
            OnPropertyChanged("SelectedAlarm");
            IsModelValid = wasModelValid;
            OnPropertyChanged("AlarmList");
        }


        [ContractInvariantMethod]
        private void ContractInvariants()
        {
        }

        /// <summary>
        /// Detaches from the alarm sink, the minute timer and every date-time handler, and
        /// invalidates and empties the list. The clock properties return null until Update runs
        /// again.
        /// </summary>
        public override void Invalidate()
        {
            IsModelValid = false;
            AlarmList = null;
            if (alarmManagerEventSink != null)
            {
                alarmManagerEventSink.AlarmsChanged.Event -= AlarmsChanged;
                alarmManagerEventSink = null;
            }
            alarmManager = null;
            if (updateIntervalTimer.IsEnabled)
            {
                updateIntervalTimer.Stop();
                updateIntervalTimer.Tick -= updateIntervalTimer_Tick;
            }

            if (dateTimeManagerEventSink != null)
            {
                dateTimeManagerEventSink.DateFormatChanged.Event -= DateFormatChanged_Event;
                dateTimeManagerEventSink.TimeFormatChanged.Event -= TimeFormatChanged_Event;
                dateTimeManagerEventSink.TimeGenerationChanged.Event -= TimeGenerationChanged_Event;
                dateTimeManagerEventSink.TimeServerChanged.Event -= TimeServerChanged_Event;
                dateTimeManagerEventSink.TimeStatusChanged.Event -= TimeStatusChanged_Event;
                dateTimeManagerEventSink.TimeZoneChanged.Event -= TimeZoneChanged_Event;
                dateTimeManagerEventSink = null;
            }
            dateTimeManager = null;
        }

        /// <summary>
        /// Builds a delete action for the selected alarm and performs it, attaching the alert
        /// window when one is set. This method does not edit AlarmList directly.
        /// </summary>
        public void RemoveAlarm()
        {
            if (SelectedAlarm != null)
            {
                SCIActionContext actionContext = alarmManager.createDeleteAlarmAction(SelectedAlarm.Alarm);
                if (actionContext != null)
                {
                    if (AlertWindow != null)
                    {
                        AbstractAction.AddLaunchingWindowToPropertyBag(actionContext, AlertWindow);
                    }
                    actionContext.perform();
                }
            }
        }

        public SCIAlarmManager AlarmManager
        {
            get { return alarmManager; }
        }

        /// <summary>
        /// Set by callers to an alarm that should be selected once it appears in the manager's
        /// list. It is cleared by AlarmsChanged on an Id match, or by any non-null SelectedAlarm
        /// assignment.
        /// </summary>
        public AlarmWrapper NewAlarm { get; set; }
    }
}
