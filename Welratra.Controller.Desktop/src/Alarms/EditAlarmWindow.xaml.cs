/*
 * Fills its fields from an AlarmWrapper, lists the household's main rooms by title and device ID,
 * and hands the alarm's editable copy to the music panel. OkClick checks the typed time and
 * duration, writes every field into that copy and sets DialogResult, which closes the window. The
 * panel's view model is invalidated on any close.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Alarms
{
    /// <summary>
    /// Edits one alarm: its time, duration, room, whether it is on, and its music (browsed in the
    /// EditAlarmBrowsePanel). OK writes the fields into the alarm's editable copy; the caller saves
    /// or reverts it.
    /// </summary>
    public partial class EditAlarmWindow : Window
    {
        private readonly SCIAlarm editableAlarm;

        public EditAlarmWindow(AlarmWrapper alarm)
        {
            InitializeComponent();
            DataContext = alarm;
            editableAlarm = alarm.EditableAlarm;

            // Shown with two-digit hours, e.g. 07:05; the h:mm parse in OkClick accepts this form
            // as well as 7:05.
            timeBox.Text = alarm.Time.ToString(@"hh\:mm", CultureInfo.InvariantCulture);
            // Whole minutes only: a duration of 1 hour 30 minutes shows as 90.
            durationBox.Text = ((int)alarm.Duration.TotalMinutes).ToString(CultureInfo.InvariantCulture);
            enabledBox.IsChecked = editableAlarm.getEnabled();

            List<KeyValuePair<string, string>> rooms = new List<KeyValuePair<string, string>>();
            LibraryManager library = Listener.Singleton.Library;
            // Without a loaded library the room list stays empty.
            if ((library != null) && (library.Library != null))
            {
                SCIHousehold household = library.Library.getHousehold();
                foreach (SCIDevice device in new Collection<SCIDevice>(household.getDevices(SCIHousehold.DevFilterOpt.DEVICEFILTER_MAINROOM)))
                {
                    rooms.Add(new KeyValuePair<string, string>(device.getTitle(), device.getID()));
                }
            }
            roomBox.ItemsSource = rooms;
            roomBox.SelectedValue = editableAlarm.getDeviceID();

            musicPanel.Alarm = editableAlarm;
            Closed += delegate { musicPanel.InvalidateViewModel(); };
        }

        /// <summary>
        /// A time or duration that does not parse keeps the window open.
        /// </summary>
        private void OkClick(object sender, RoutedEventArgs e)
        {
            TimeSpan time;
            int minutes;
            // On a time that does not parse, a time of a day or more, or a negative or non-numeric
            // duration, it returns without a DialogResult, so the window stays open.
            if (!TimeSpan.TryParseExact(timeBox.Text, @"h\:mm", CultureInfo.InvariantCulture, out time) || time.TotalHours >= 24 ||
                !int.TryParse(durationBox.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out minutes) || minutes < 0)
            {
                return;
            }

            SCITime startTime = sclib.createSCTime();
            startTime.setHour(time.Hours);
            startTime.setMinute(time.Minutes);
            editableAlarm.setStartTime(startTime);

            SCITime duration = sclib.createSCTime();
            // The minutes are split back into hours and minutes, so 90 gives 1 hour 30.
            duration.setHour(minutes / 60);
            duration.setMinute(minutes % 60);
            editableAlarm.setDuration(duration);

            // With no room selected the alarm keeps its device.
            if (roomBox.SelectedValue != null)
            {
                editableAlarm.setDeviceID((string)roomBox.SelectedValue);
            }
            // An unchecked or indeterminate box switches the alarm off.
            editableAlarm.setEnabled(enabledBox.IsChecked == true);
            if (musicPanel.AlarmMusic != null)
            {
                editableAlarm.setAlarmMusic(musicPanel.AlarmMusic);
            }

            DialogResult = true;
        }
    }
}
