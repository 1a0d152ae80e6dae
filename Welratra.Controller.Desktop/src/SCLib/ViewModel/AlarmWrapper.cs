/*
 * Wraps one SCIAlarm for binding: it exposes the enabled flag, times, device title and display
 * text, and forwards the alarm's change events as property notifications. Edits go to a lazily
 * cloned EditableAlarm. Save, or setting On, sends the clone through a save action and then
 * discards it, while Revert only discards it. Equality and the hash code use the alarm Id alone,
 * and AlarmViewModel relies on this to match wrappers across rebuilds.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows;
using Welratra.Controller.Common;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.Actions;


namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
	public class AlarmWrapper : AbstractViewModel<SCIAlarm>, IEquatable<AlarmWrapper>
	{
	    public string AlarmMusicTitle
	    {
            get
            {
                return alarm.getMusicTitle();
            }
	    }

	    [ContractInvariantMethod]
        private void ContractInvariants()
        {
        }

		public AlarmWrapper(SCIAlarm alarm)
        {
            Alarm = alarm;
        }

	    // Common editable alarm (Used for both editing a preexisting alarm as well as creating a new alarm).
        // When the editor is done with the alarm, the change should all be made to this EditableAlarm and then
        // Save() should be called on the Model (SCAlarm).
        private SCIAlarm editableAlarm;
        /// <summary>
        /// Cloned from the live alarm on the first read after construction, a save or a revert, so
        /// edits never touch the live alarm directly.
        /// </summary>
        public SCIAlarm EditableAlarm
        {
            get
            {
                if (editableAlarm == null)
                {
                    editableAlarm = alarm.clone();
                }
                return editableAlarm;
            }
        }

        public Window AlertWindow { get; set; }

        private AlarmEventSink alarmEventSink;

        SCIAlarm alarm = null;
        public SCIAlarm Alarm
        {
            get { return alarm; }
            // Replacing the alarm drops the old sink, looks up the device title for Name,
            // subscribes to the new alarm and raises every notification. Name is null when the
            // library is not loaded or the device is not found.
            set
            {
                if (alarm != value)
                {
                    Invalidate();
                    alarm = value;
                    SCIDevice Device = null;

                    LibraryManager Library = Listener.Singleton.Library;
                    if ((Library != null) && (Library.Library != null))
                    {
                        Device = Library.Library.getHousehold().lookupDevice(alarm.getDeviceID());
                    }

                    Name = (Device != null) ? Device.getTitle() : null;
                    Subscribe();
                    IsModelValid = true;
                    AlarmChanged(this, null);
                }
            }
        }

        private void Subscribe()
        {
            alarmEventSink = new AlarmEventSink(alarm);
            alarmEventSink.AlarmChanged.Event += AlarmChanged;
        }

        private void AlarmChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("Id");
            OnPropertyChanged("On");
            OnPropertyChanged("Name");
            OnPropertyChanged("Time");
            OnPropertyChanged("Duration");
            OnPropertyChanged("DisplayTime");
            OnPropertyChanged("AlarmMusicTitle");
            OnPropertyChanged("LongName");
        }

        public string Name { get; private set; }


        /// <summary>
        /// The formatted start time, then " - ", then the alarm's short recurrence text.
        /// </summary>
        public string DisplayTime {
            get
            {
                return alarm.getFormattedTime() + " - " + alarm.getRecurrenceText(SCIAlarm.RecurrenceForm.RecurrenceShort);
            }
        }

        /// <summary>
        /// A null Name concatenates as empty, which leaves a leading space.
        /// </summary>
        public string LongName
        {
            get
            {
                return (Name + " " + DisplayTime);
            }
        }

        /// <summary>
        /// Requires editableAlarm to be non-null. Clearing it afterwards means the next edit starts
        /// from a fresh clone of the saved alarm.
        /// </summary>
        private void SaveEditableAlarm()
        {
            SCIActionContext actionContext = editableAlarm.createSaveAlarmAction();
            if (AlertWindow != null)
            {
                AbstractAction.AddLaunchingWindowToPropertyBag(actionContext, AlertWindow);
            }
            actionContext.perform();
            editableAlarm = null;
        }

        // Flag for internal code to set the value of the "On" property.
        private bool InternalSaveInProgress
        {
            get
            {
                return (false);
            }
        }

        public bool On
        {
            get { return Alarm.getEnabled(); }
            // Saves at once when the value differs from the live alarm, and does nothing when it
            // is the same.
            set
            {
                if ((value != alarm.getEnabled()) && !InternalSaveInProgress)
                {
                    EditableAlarm.setEnabled(value);
                    SaveEditableAlarm();
                }
            }
        }

        /// <summary>
        /// Nothing is saved if EditableAlarm was never read since the last save or revert.
        /// </summary>
        public void Save()
        {
            if ((!InternalSaveInProgress) && (editableAlarm != null))
            {
                SaveEditableAlarm();
            }
        }

        public void Revert()
        {
            editableAlarm = null;
        }

        public override bool Equals(object obj)
        {
            AlarmWrapper other = obj as AlarmWrapper;
            return (Equals(other));
        }

        /// <summary>
        /// Consistent with Equals, which also compares only the Id.
        /// </summary>
        public override int GetHashCode()
        {
            return (Id);
        }

        public Int32 Id
        {
            get
            {
                return alarm.getID();
            }
        }

        public bool Equals(AlarmWrapper other)
        {
            if (other == null)
            {
                return (false);
            }

            return (other.Id == Id);
        }

        /// <summary>
        /// Matches on start time and device ID only, so wrappers for two different alarms can
        /// match. other must not be null.
        /// </summary>
        public bool EqualsIgnoringId (AlarmWrapper other)
        {
            return ((other.Time == Time) && (other.DeviceId == DeviceId));
        }

	    /// <summary>
	    /// Seconds are kept: a start of 6:45:30 gives 06:45:30, and no start time gives zero.
	    /// </summary>
	    public TimeSpan Time
	    {
	        get
	        {
	            // get time from hour and min
	            SCITime time = alarm.getStartTime();

	            if (time == null)
	            {
	                return TimeSpan.Zero;
	            }

	            return new TimeSpan(time.getHour(), time.getMinute(), time.getSecond());
	        }
	    }

        public string DeviceId
        {
            get
            {
                return alarm.getDeviceID();
            }
        }

        public TimeSpan Duration
	    {
            get
            {
                SCITime time = alarm.getDuration();

                if (time == null)
                {
                    return TimeSpan.Zero;
                }

                return new TimeSpan(time.getHour(), time.getMinute(), time.getSecond());
            }
	    }

        /// <summary>
        /// Throws on null instead of clearing, then goes through the Alarm setter, which ignores
        /// the same instance.
        /// </summary>
        public override void Update(SCIAlarm model)
	    {
            if (model == null)
            {
                throw new InvalidOperationException("model is null");
            }

            Alarm = model;
        }

        /// <summary>
        /// Only unsubscribes from the alarm's sink. The alarm reference and Name remain.
        /// </summary>
        public override void Invalidate()
	    {
            if (alarmEventSink != null)
            {
                alarmEventSink.AlarmChanged.Event -= AlarmChanged;
                alarmEventSink = null;
            }
        }
	}
}
