/*
 * Turns the library's item-changed event of one SCIAlarm into a .NET event. The constructor builds
 * one EventWrapper keyed by SCIALARM_ONITEMCHANGED_EVENT and registers it with the base EventSink.
 * The Subscribe and Unsubscribe overrides attach and detach this sink on the alarm itself.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    using Welratra.SCLib.Interop;

    /// <summary>
    /// Relays the change of one alarm. The event carries EventArgs.Empty; the handler reads the
    /// alarm back.
    /// </summary>
    public class AlarmEventSink : EventSink<SCIAlarm>
    {
        public AlarmEventSink(SCIAlarm sender) : base(sender)
        {
            AlarmChanged = new EventWrapper<EventArgs, SCIAlarm>(this)
            {
                EventId = sclib.SCIALARM_ONITEMCHANGED_EVENT,
                GenerateEventArgs = GenerateAlarmEventArgs,
                ShouldSendOnSubscribe = false
            };
            AddEventWrapper(AlarmChanged);
        }

        public EventWrapper<EventArgs, SCIAlarm> AlarmChanged { get; private set; }

        protected EventArgs GenerateAlarmEventArgs(SCIAlarm sender)
        {
            // A null sender is treated as an error: it throws instead of raising an event with no
            // alarm behind it.
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            return EventArgs.Empty;
        }

        protected override void Subscribe(SCIAlarm sender)
        {
            sender.subscribe(this);
        }

        protected override void Unsubscribe(SCIAlarm sender)
        {
            sender.unsubscribe(this);
        }
    }
}
