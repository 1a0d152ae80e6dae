/*
 * Exposes six change notifications of an SCIDateTimeManager as EventWrapper properties, each bound
 * to its own sclib event id and registered with the base EventSink through AddEventWrapper. Every
 * wrapper uses the same argument generator, so handlers receive EventArgs.Empty and must read any
 * new value from the manager itself. The Subscribe and Unsubscribe overrides hand this sink object
 * to the manager's own subscribe and unsubscribe methods.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    using Welratra.SCLib.Interop;


    public class DateTimeManagerEventSink : EventSink<SCIDateTimeManager>
    {
        public DateTimeManagerEventSink(SCIDateTimeManager sender) : base(sender) {
            // Each event follows the same pattern: a wrapper with its sclib event id, then an
            // AddEventWrapper call. Adding an event means repeating both steps and declaring a
            // property below. All six wrappers set ShouldSendOnSubscribe to false.
            TimeGenerationChanged = new EventWrapper<EventArgs, SCIDateTimeManager>(this)
            {
                EventId = sclib.SCIDATETIMEMANAGER_ONTIMEGENERATIONCHANGED_EVENT,
                GenerateEventArgs = GenerateDateTimeManagerEventArgs,
                ShouldSendOnSubscribe = false
            };
            AddEventWrapper(TimeGenerationChanged);

            TimeFormatChanged = new EventWrapper<EventArgs, SCIDateTimeManager>(this)
            {
                EventId = sclib.SCIDATETIMEMANAGER_ONTIMEFORMATCHANGED_EVENT,
                GenerateEventArgs = GenerateDateTimeManagerEventArgs,
                ShouldSendOnSubscribe = false
            };
            AddEventWrapper(TimeFormatChanged);

            DateFormatChanged = new EventWrapper<EventArgs, SCIDateTimeManager>(this)
            {
                EventId = sclib.SCIDATETIMEMANAGER_ONDATEFORMATCHANGED_EVENT,
                GenerateEventArgs = GenerateDateTimeManagerEventArgs,
                ShouldSendOnSubscribe = false
            };
            AddEventWrapper(DateFormatChanged);

            TimeStatusChanged = new EventWrapper<EventArgs, SCIDateTimeManager>(this)
            {
                EventId = sclib.SCIDATETIMEMANAGER_ONTIMESTATUSCHANGED_EVENT,
                GenerateEventArgs = GenerateDateTimeManagerEventArgs,
                ShouldSendOnSubscribe = false
            };
            AddEventWrapper(TimeStatusChanged);

            TimeZoneChanged = new EventWrapper<EventArgs, SCIDateTimeManager>(this)
            {
                EventId = sclib.SCIDATETIMEMANAGER_ONTIMEZONECHANGED_EVENT,
                GenerateEventArgs = GenerateDateTimeManagerEventArgs,
                ShouldSendOnSubscribe = false
            };
            AddEventWrapper(TimeZoneChanged);

            TimeServerChanged = new EventWrapper<EventArgs, SCIDateTimeManager>(this)
            {
                EventId = sclib.SCIDATETIMEMANAGER_ONTIMESERVERCHANGED_EVENT,
                GenerateEventArgs = GenerateDateTimeManagerEventArgs,
                ShouldSendOnSubscribe = false
            };
            AddEventWrapper(TimeServerChanged);
        }

        private void ContractInvariants()
        {
        }

        /// <summary>
        /// Because the setters are private, these wrappers are assigned only in the constructor, so
        /// subscribers can hold on to the instances.
        /// </summary>
        public EventWrapper<EventArgs, SCIDateTimeManager> TimeGenerationChanged { get; private set; }
        public EventWrapper<EventArgs, SCIDateTimeManager> TimeFormatChanged { get; private set; }
        public EventWrapper<EventArgs, SCIDateTimeManager> DateFormatChanged { get; private set; }
        public EventWrapper<EventArgs, SCIDateTimeManager> TimeStatusChanged { get; private set; }
        public EventWrapper<EventArgs, SCIDateTimeManager> TimeZoneChanged { get; private set; }
        public EventWrapper<EventArgs, SCIDateTimeManager> TimeServerChanged { get; private set; }

        /// <summary>
        /// All six wrappers share this generator. It ignores which event fired and returns
        /// EventArgs.Empty for any non-null sender, so throwing on a null sender is the only other
        /// outcome.
        /// </summary>
        protected EventArgs GenerateDateTimeManagerEventArgs(SCIDateTimeManager sender) {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            return EventArgs.Empty;
        }

        protected override void Subscribe(SCIDateTimeManager sender) {
            // This passes the sink itself to the manager, not an individual wrapper. Unsubscribe
            // below passes the same object to undo the registration.
            sender.subscribe(this);
        }

        protected override void Unsubscribe(SCIDateTimeManager sender) {
            sender.unsubscribe(this);
        }
    }
}
