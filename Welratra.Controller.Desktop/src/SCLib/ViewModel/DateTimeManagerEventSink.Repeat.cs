/*
 * Bridges change notifications from an SCIDateTimeManager into six EventWrapper objects, one per
 * date/time setting (time generation, time format, date format, time status, time zone, time
 * server). The constructor builds each wrapper with this sink as owner and the matching sclib
 * event id, then registers it through AddEventWrapper. Every wrapper shares
 * GenerateDateTimeManagerEventArgs, so all six events deliver empty EventArgs. Subscribe and
 * Unsubscribe hand this sink itself to the manager's own subscribe calls.
 */
using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel {
    public class DateTimeManagerEventSink : EventSink<SCIDateTimeManager> {
        #region Constructors

        /// <summary>
        /// All six wrappers set ShouldSendOnSubscribe to false, so that flag behaves the same for
        /// every event here. Each property is assigned before AddEventWrapper receives it, so the
        /// registered wrapper and the exposed property are the same object.
        /// </summary>
        public DateTimeManagerEventSink(SCIDateTimeManager sender)
            : base(sender) {
            // Setup the TimeGenerationChanged event wrapper
            TimeGenerationChanged = new EventWrapper<EventArgs, SCIDateTimeManager>(this) { EventId = sclib.SCIDATETIMEMANAGER_ONTIMEGENERATIONCHANGED_EVENT, GenerateEventArgs = GenerateDateTimeManagerEventArgs, ShouldSendOnSubscribe = false };
            // Add the event wrapper
            AddEventWrapper(TimeGenerationChanged);

            // Setup the TimeFormatChanged event wrapper
            TimeFormatChanged = new EventWrapper<EventArgs, SCIDateTimeManager>(this) { EventId = sclib.SCIDATETIMEMANAGER_ONTIMEFORMATCHANGED_EVENT, GenerateEventArgs = GenerateDateTimeManagerEventArgs, ShouldSendOnSubscribe = false };
            // Add the event wrapper
            AddEventWrapper(TimeFormatChanged);

            // Setup the DateFormatChanged event wrapper
            DateFormatChanged = new EventWrapper<EventArgs, SCIDateTimeManager>(this) { EventId = sclib.SCIDATETIMEMANAGER_ONDATEFORMATCHANGED_EVENT, GenerateEventArgs = GenerateDateTimeManagerEventArgs, ShouldSendOnSubscribe = false };
            // Add the event wrapper
            AddEventWrapper(DateFormatChanged);

            // Setup the TimeStatusChanged event wrapper
            TimeStatusChanged = new EventWrapper<EventArgs, SCIDateTimeManager>(this) { EventId = sclib.SCIDATETIMEMANAGER_ONTIMESTATUSCHANGED_EVENT, GenerateEventArgs = GenerateDateTimeManagerEventArgs, ShouldSendOnSubscribe = false };
            // Add the event wrapper
            AddEventWrapper(TimeStatusChanged);

            // Setup the TimeZoneChanged event wrapper
            TimeZoneChanged = new EventWrapper<EventArgs, SCIDateTimeManager>(this) { EventId = sclib.SCIDATETIMEMANAGER_ONTIMEZONECHANGED_EVENT, GenerateEventArgs = GenerateDateTimeManagerEventArgs, ShouldSendOnSubscribe = false };
            // Add the event wrapper
            AddEventWrapper(TimeZoneChanged);

            // Setup the TimeServerChanged event wrapper
            TimeServerChanged = new EventWrapper<EventArgs, SCIDateTimeManager>(this) { EventId = sclib.SCIDATETIMEMANAGER_ONTIMESERVERCHANGED_EVENT, GenerateEventArgs = GenerateDateTimeManagerEventArgs, ShouldSendOnSubscribe = false };
            // Add the event wrapper
            AddEventWrapper(TimeServerChanged);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The private setters mean only this class assigns these wrappers, and it does so only in
        /// the constructor.
        /// </summary>
        public EventWrapper<EventArgs, SCIDateTimeManager> TimeGenerationChanged { get; private set; }
        public EventWrapper<EventArgs, SCIDateTimeManager> TimeFormatChanged { get; private set; }
        public EventWrapper<EventArgs, SCIDateTimeManager> DateFormatChanged { get; private set; }
        public EventWrapper<EventArgs, SCIDateTimeManager> TimeStatusChanged { get; private set; }
        public EventWrapper<EventArgs, SCIDateTimeManager> TimeZoneChanged { get; private set; }
        public EventWrapper<EventArgs, SCIDateTimeManager> TimeServerChanged { get; private set; }

        #endregion

        #region Protected Functions

        // Creates the (empty) event args passed to an event handler
        protected EventArgs GenerateDateTimeManagerEventArgs(SCIDateTimeManager sender) {
            // A null sender raises InvalidOperationException rather than producing args.
            if (sender == null) {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            // The args carry no data and are the same shared instance on every call, so only the
            // wrapper's event id tells a handler which setting changed.
            return EventArgs.Empty;
        }

        #endregion

        #region Overriden Functions

        /// <summary>
        /// The sink passes itself, not a wrapper, so one registration with the manager serves all
        /// six events.
        /// </summary>
        protected override void Subscribe(SCIDateTimeManager sender) {
            sender.subscribe(this);
        }

        /// <summary>
        /// This mirrors Subscribe by removing the same sink instance that Subscribe registered.
        /// </summary>
        protected override void Unsubscribe(SCIDateTimeManager sender) {
            sender.unsubscribe(this);
        }

        #endregion
    }
}
