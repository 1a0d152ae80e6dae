/*
 * Wraps one native alarm for data binding, exposing its time, duration, enabled flag, device title
 * and display strings. It re-raises property change notifications whenever the alarm's event sink
 * reports a change. Assigning Alarm, from the constructor or from Update, drops the old sink
 * subscription, looks up the device title, subscribes a new sink and notifies every bound
 * property. Edits go through a lazily cloned copy, EditableAlarm, which a save action writes back
 * before it is discarded; Revert discards it without saving. Two wrappers are equal when their
 * alarm IDs match.
 */
#define CODE_ANALYSIS

using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Welratra.Controller.Desktop;
using Welratra.Controller.Desktop.Actions;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class AlarmWrapper : AbstractViewModel<SCIAlarm>, IEquatable<AlarmWrapper>
    {
        /// <summary>
        /// Sink that reports changes of the current alarm; it is replaced on each Alarm assignment
        /// and detached by Invalidate.
        /// </summary>
        private AlarmEventSink alarmEventSink;

        private SCIAlarm alarm;

        /// <summary>
        /// Working copy for edits, created on the first read of EditableAlarm and set back to null
        /// after a save or Revert.
        /// </summary>
        private SCIAlarm editableAlarm;

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
             Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public AlarmWrapper(SCIAlarm alarm)
        {
            // Goes through the Alarm setter so the device title, sink subscription and
            // notifications are set up the same way as for later updates.
            Alarm = alarm;
        }

        public string AlarmMusicTitle
        {
            get
            {
                return alarm.getMusicTitle();
            }
        }
        public SCIAlarm EditableAlarm
        {
            get
            {
                // The clone is made once and reused, so several edits build up on the same copy
                // until Save, the On setter or Revert clears it.
                if (editableAlarm == null)
                {
                    editableAlarm = alarm.clone();
                }
                return editableAlarm;
            }
        }
        public Window AlertWindow
        {
            get;
            set;
        }
        public SCIAlarm Alarm
        {
            get
            {
                return alarm;
            }
            set
            {
                if (alarm != value)
                {
                    // Detach from the previous alarm's sink before swapping, otherwise its change
                    // events would keep refreshing this wrapper.
                    Invalidate();
                    alarm = value;

                    SCIDevice device = null;
                    LibraryManager libraryManager = Listener.Singleton.Library;
                    // Without a loaded library the device cannot be looked up and Name stays null.
                    if (libraryManager != null && libraryManager.Library != null)
                    {
                        SCIHousehold household = libraryManager.Library.getHousehold();
                        device = household.lookupDevice(alarm.getDeviceID());
                    }
                    Name = device != null ? device.getTitle() : null;
                    Subscribe();
                    IsModelValid = true;
                    // Called directly so bindings refresh for the new alarm even though the sink
                    // has not reported anything yet.
                    AlarmChanged(this, null);
                }
            }
        }
        private void Subscribe()
        {
            alarmEventSink = new AlarmEventSink(alarm);
            alarmEventSink.AlarmChanged.Event += this.AlarmChanged;
        }
        /// <summary>
        /// Raises change notification for every derived property, since a single alarm change can
        /// affect any of them.
        /// </summary>
        private void AlarmChanged(object sender, EventArgs e)
        {
            this.OnPropertyChanged("Id");
            this.OnPropertyChanged("On");
            this.OnPropertyChanged("Name");
            this.OnPropertyChanged("Time");
            this.OnPropertyChanged("Duration");
            this.OnPropertyChanged("DisplayTime");
            this.OnPropertyChanged("AlarmMusicTitle");
            this.OnPropertyChanged("LongName");
        }

        public string Name
        {
            get;
            private set;
        }

        public string DisplayTime
        {
            get
            {
                // Joins the alarm's formatted time and its short recurrence text with " - "
                // between them.
                return this.alarm.getFormattedTime() + " - " + this.alarm.getRecurrenceText(SCIAlarm.RecurrenceForm.SCIRecurrenceFormShort);
            }
        }

        public string LongName
        {
            get
            {
                // A null Name concatenates as an empty string, which leaves a leading space before
                // the display time.
                return this.Name + " " + DisplayTime;
            }
        }

        private void SaveEditableAlarm()
        {
            // The save runs through an action context; when an alert window is set, it is attached
            // to the context as the launching window.
            SCIActionContext context = editableAlarm.createSaveAlarmAction();
            if (AlertWindow != null)
            {
                AbstractAction.AddLaunchingWindowToPropertyBag(context, AlertWindow);
            }
            context.perform();
            // Dropping the clone makes the next EditableAlarm read start again from the current
            // alarm.
            editableAlarm = null;
        }
        private bool InternalSaveInProgress
        {
            get
            {
                return false;
            }
        }

        public bool On
        {
            get
            {
                return this.Alarm.getEnabled();
            }
            set
            {
                // Compared against the live alarm, so setting the value it already has triggers no
                // save; otherwise the change is applied to the clone and saved at once.
                if (value != this.alarm.getEnabled() && !InternalSaveInProgress)
                {
                    EditableAlarm.setEnabled(value);
                    SaveEditableAlarm();
                }
            }
        }
        public void Save()
        {
            // There is nothing to save unless EditableAlarm has been read since the last save or
            // Revert.
            if (!InternalSaveInProgress && editableAlarm != null)
            {
                SaveEditableAlarm();
            }
        }
        public void Revert()
        {
            editableAlarm = null;
        }
        #region IEquatable<AlarmWrapper> Implementation and Related Things

        public override bool Equals(object obj)
        {
            AlarmWrapper am = obj as AlarmWrapper;
            return Equals(am);
        }

        public override int GetHashCode()
        {
            // Consistent with Equals, which compares only Id.
            return this.Id;
        }

        public int Id
        {
            get
            {
                return this.alarm.getID();
            }
        }

        public bool Equals(AlarmWrapper other)
        {
            if (other == null) return false;

            return other.Id == this.Id;
        }

        /// <summary>
        /// Matches on start time and device ID only, so two alarms with different IDs but the same
        /// time and device count as equal here.
        /// </summary>
        public bool EqualsIgnoringId(AlarmWrapper other)
        {
            if (other.Time == Time && other.DeviceId == DeviceId)
                return true;
            else
                return false;
        }
        #endregion

        #region Properties relevant to the backend

        public TimeSpan Time
        {
            get
            {
                SCITime startTime = this.alarm.getStartTime();

                // A missing start time is reported as zero rather than null; otherwise hour,
                // minute and second map directly, so 7, 30, 0 gives 07:30:00.
                if (startTime == null)
                    return TimeSpan.Zero;

                return new TimeSpan(startTime.getHour(), startTime.getMinute(), startTime.getSecond());
            }
        }

        public string DeviceId
        {
            get
            {
                return this.alarm.getDeviceID();
            }
        }

        public TimeSpan Duration
        {
            get
            {
                SCITime duration = this.alarm.getDuration();

                // Same conversion as Time, with a missing duration reported as zero.
                if (duration == null)
                    return TimeSpan.Zero;

                return new TimeSpan(duration.getHour(), duration.getMinute(), duration.getSecond());
            }
        }
        #endregion

        public override void Update(SCIAlarm model)
        {
            if (model == null)
            {
                // Null is rejected here because the Alarm setter dereferences the new alarm.
                throw new InvalidOperationException("model is null");
            }
            Alarm = model;
        }
        public override void Invalidate()
        {
            // Detaches this wrapper's handler and drops the sink; once the sink is gone, further
            // calls do nothing.
            if (alarmEventSink != null)
            {
                alarmEventSink.AlarmChanged.Event -= this.AlarmChanged;
                alarmEventSink = null;
            }
        }
    }
}
