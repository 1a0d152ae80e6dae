/*
 * Bridges device events for one sender type to .NET event handlers, holding its event sink only
 * weakly. Subscribing checks that the sink is still alive and notifies it before adding the
 * handler. It may then deliver an event at once: synchronously a single time if
 * SendImmediatelyAfterSubscribe is set, or later on the current dispatcher when
 * ShouldSendOnSubscribe is set and other handlers already exist. OnEvent raises the event for all
 * handlers, or for one handler only if it is still subscribed. Arguments come from
 * GenerateEventArgs, or are default when that is unset.
 */
using System;
using System.Linq;
using System.Windows.Threading;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    public class EventWrapper<TEventArgs, TSender> : IEventWrapper<TSender>
        where TEventArgs : EventArgs
        where TSender : SCIObj
    {
        EventHandler<TEventArgs> eventDelegate;
        /// <summary>
        /// Held weakly, so the wrapper alone does not keep the sink alive; add and remove throw
        /// once it has been collected.
        /// </summary>
        Utilities.WeakReference<EventSink<TSender>> EventSink { get; set; }

        public EventWrapper(EventSink<TSender> eventSink)
        {
            this.EventSink = new Utilities.WeakReference<EventSink<TSender>>(eventSink);
        }

        public string EventId { get; set; }
        public Func<TSender, TEventArgs> GenerateEventArgs { get; set; }
        public bool SendImmediatelyAfterSubscribe { get; set; }
        public bool HasSubscribers
        {
            get { return eventDelegate != null; }
        }
        public bool ShouldSendOnSubscribe { get; set; }

        /// <summary>
        /// Raised when we recieve an event from the device.
        /// </summary>
        public event EventHandler<TEventArgs> Event
        {
            add
            {
                if (value == null)
                    return;

                if (EventSink == null)
                    throw new InvalidOperationException("There is no event sink at all.");

                EventSink<TSender> strongEventSink = EventSink.Target;

                if (strongEventSink == null)
                    throw new InvalidOperationException(
                        @"The event wrapper no longer has a valid reference to the event sink.
                                                          This only happens if someone is holding on to the event wrapper and not the event sink.
                                                          Event wrappers should not be referenced in lieu of the sink.");

                strongEventSink.PreAddHandler<TEventArgs>(EventId, value);

                // doSend is true only for the first handler, and the deferred send below runs only
                // when it is false, so a first subscriber gets no dispatched event.
                bool doSend = eventDelegate == null;

                eventDelegate += value;

                if (SendImmediatelyAfterSubscribe)
                {
                    OnEvent(strongEventSink.Sender, value);
                    // Cleared after one use, so only the first subscriber after the flag is set
                    // receives the immediate event.
                    SendImmediatelyAfterSubscribe = false;
                }
                else if (ShouldSendOnSubscribe && !doSend)
                {
                    // Queued on the current thread's dispatcher rather than run inline, and it
                    // fires only if the handler is still subscribed when the queued call runs, as
                    // OnEvent(sender, handler) checks.
                    Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => OnEvent(strongEventSink.Sender, value)));
                }
            }
            remove
            {
                if (EventSink == null)
                    throw new InvalidOperationException("There is no event sink at all.");

                EventSink<TSender> strongEventSink = EventSink.Target;

                if (strongEventSink == null)
                    throw new InvalidOperationException(
                        @"The event wrapper no longer has a valid reference to the event sink.
                                                          This only happens if someone is holding on to the event wrapper and not the event sink.
                                                          Event wrappers should not be referenced in lieu of the sink.");

                eventDelegate -= value;
                // The sink is told after the handler is gone, mirroring PreAddHandler, which runs
                // before adding.
                strongEventSink.PostRemoveHandler<TEventArgs>(EventId, value);
            }
        }

        public void OnEvent(TSender sender)
        {
            if (this.eventDelegate != null)
                eventDelegate.Invoke(this, GenerateEventArgs != null ? GenerateEventArgs(sender) : default(TEventArgs));
        }

        public void OnEvent(TSender sender, EventHandler<TEventArgs> handler)
        {
            if (eventDelegate != null && eventDelegate.GetInvocationList() != null && eventDelegate.GetInvocationList().Contains(handler))
                handler.Invoke(this, GenerateEventArgs != null ? GenerateEventArgs(sender) : default(TEventArgs));
        }
    }
}
