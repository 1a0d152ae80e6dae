/*
 * Turns the library's alarms-changed event of one SCIAlarmManager into a .NET event. The
 * constructor builds one EventWrapper keyed by SCIALARMMANAGER_ONALARMSCHANGED_EVENT and registers
 * it with the base EventSink. The Subscribe and Unsubscribe overrides attach and detach this sink
 * on the manager itself.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    using Welratra.SCLib.Interop;

    /// <summary>
    /// Relays the alarm manager's change of its alarm list. The event carries EventArgs.Empty; the
    /// handler reads the alarms back from the manager.
    /// </summary>
    public class AlarmManagerEventSink : EventSink<SCIAlarmManager>
    {
        public AlarmManagerEventSink(SCIAlarmManager sender) : base(sender)
        {
            // The same wrapper instance is exposed as AlarmsChanged and handed to AddEventWrapper,
            // so subscribers and the base sink share one object.
            AlarmsChanged = new EventWrapper<EventArgs, SCIAlarmManager>(this)
            {
                EventId = sclib.SCIALARMMANAGER_ONALARMSCHANGED_EVENT,
                GenerateEventArgs = GenerateAlarmManagerEventArgs,
                ShouldSendOnSubscribe = false
            };
            AddEventWrapper(AlarmsChanged);
        }

        public EventWrapper<EventArgs, SCIAlarmManager> AlarmsChanged { get; private set; }

        protected EventArgs GenerateAlarmManagerEventArgs(SCIAlarmManager sender)
        {
            // A missing manager throws InvalidOperationException rather than sending an event with
            // no source.
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            return EventArgs.Empty;
        }

        protected override void Subscribe(SCIAlarmManager sender)
        {
            sender.subscribe(this);
        }

        protected override void Unsubscribe(SCIAlarmManager sender)
        {
            sender.unsubscribe(this);
        }
    }
}
