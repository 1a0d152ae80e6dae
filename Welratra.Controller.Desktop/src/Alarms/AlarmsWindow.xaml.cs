using System;
using System.Windows;

using Welratra.Controller.Desktop.SCLib.ViewModel;

namespace Welratra.Controller.Desktop.Alarms
{
    /// <summary>
    /// The household's alarms: each one switched on or off in the list, and made, edited or deleted
    /// through the buttons. The alarm list follows the alarm manager.
    /// </summary>
    public partial class AlarmsWindow : Window
    {
        private readonly AlarmViewModel vm;

        public AlarmsWindow(AlarmViewModel vm)
        {
            InitializeComponent();
            this.vm = vm;
            DataContext = vm;
            vm.AlertWindow = this;
            Closed += delegate { vm.AlertWindow = null; };
        }

        /// <summary>
        /// A new alarm is saved only from its edit window; the list selects it when the manager
        /// reports it.
        /// </summary>
        private void NewClick(object sender, RoutedEventArgs e)
        {
            if (vm.AlarmManager == null)
            {
                return;
            }

            AlarmWrapper alarm = new AlarmWrapper(vm.AlarmManager.createNewAlarm()) { AlertWindow = this };
            vm.NewAlarm = new AlarmWrapper(alarm.EditableAlarm);   // the clone the edit window edits and Save saves
            if (Edit(alarm))
            {
                alarm.Save();
            }
            else
            {
                vm.NewAlarm = null;
            }
            alarm.Invalidate();
        }

        private void EditClick(object sender, RoutedEventArgs e)
        {
            AlarmWrapper alarm = vm.SelectedAlarm;
            if (alarm != null)
            {
                if (Edit(alarm))
                {
                    alarm.Save();
                }
                else
                {
                    alarm.Revert();
                }
            }
        }

        private void DeleteClick(object sender, RoutedEventArgs e)
        {
            vm.RemoveAlarm();
        }

        private bool Edit(AlarmWrapper alarm)
        {
            EditAlarmWindow editWindow = new EditAlarmWindow(alarm) { Owner = this };
            return editWindow.ShowDialog() == true;
        }
    }
}
