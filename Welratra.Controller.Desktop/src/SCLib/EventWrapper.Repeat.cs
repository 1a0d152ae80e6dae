/*
 * Wraps an SCLib event behind a .NET event. Subscribers are kept in one multicast delegate, and
 * the owning EventSink, held only weakly, is told before each add and after each remove. OnEvent
 * raises the event, building arguments with GenerateEventArgs, or passing default when that is
 * unset. Two flags let a new subscriber get a call when it subscribes, either once synchronously
 * or queued on the dispatcher. A small adapter at the end forwards SCLib's diagnostic extra-info
 * request to a delegate.
 */
using System;
using System.Windows.Threading;
using System.Linq;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    /// <summary>
    ///   Provides a way to encapsulate events.
    ///   Returned by the GetEvent method of an EventSink
    /// </summary>
    /// <remarks>
    ///   The added method doesn't take in an EventSink because the constructor for this class requires an EventSink.
    ///   Use it like:
    ///   String.Format("EventName{0}", handler.GetHashCode()), 
    ///   However, in cases where the eventHandler has been replaced by a lambda, a simple String.Format with a non-changing
    ///   key may be used.
    /// </remarks>
    public class EventWrapper<TEventArgs, TSender> : IEventWrapper<TSender> where TEventArgs : EventArgs where TSender : SCIObj
    {
        public EventWrapper( EventSink<TSender> eventSink )
        {
            // The sink is held weakly, so the wrapper does not keep it alive; once the sink is
            // collected, add and remove throw instead of changing subscriptions.
            EventSink = new WeakReference<EventSink<TSender>>(eventSink);
        }

        public bool HasSubscribers
        {
            get
            {
                return eventDelegate != null;
            }
        }

        public bool ShouldSendOnSubscribe { get; set; }

        WeakReference<EventSink<TSender>> EventSink { get; set; }
        public String EventId { get; set; }
        public Func<TSender, TEventArgs> GenerateEventArgs { get; set; }
        public bool SendImmediatelyAfterSubscribe { get; set; }

        private EventHandler<TEventArgs> eventDelegate;
        /// <summary>
        /// Event that have been setup to listen to. 
        /// </summary>
        public event EventHandler<TEventArgs> Event
        {
            add
            {
                // A null handler is dropped here, before the sink checks, so it never reaches
                // PreAddHandler.
                if( value == null )
                {
                    return;
                }

                if( EventSink == null )
                {
                    throw new InvalidOperationException("There is no event sink at all.");
                }

                var strongEventSink = EventSink.Target;
                if( strongEventSink == null )
                {
                    throw new InvalidOperationException("The event wrapper no longer has a valid reference to the event sink.\r\n                                                          This only happens if someone is holding on to the event wrapper and not the event sink.\r\n                                                          Event wrappers should not be referenced in lieu of the sink.");
                }

                strongEventSink.PreAddHandler( EventId, value );

                // Captured before the += so it records whether this handler is the first
                // subscriber.
                var first = eventDelegate == null;

                eventDelegate += value;

                // The one-shot flag takes precedence over ShouldSendOnSubscribe: only the new
                // handler is called, synchronously, and the flag is then cleared, so later
                // subscribers are not called this way.
                if (this.SendImmediatelyAfterSubscribe)
                {
                    this.OnEvent(strongEventSink.Sender, value);
                    this.SendImmediatelyAfterSubscribe = false;
                }
                else if (ShouldSendOnSubscribe && !first)
                {
                    // This path serves only a subscriber joining existing ones, and its call is
                    // queued on the current thread's dispatcher rather than made inline.
                    Action onDispatchable = () => this.OnEvent(strongEventSink.Sender, value);
                    Dispatcher.CurrentDispatcher.BeginInvoke(onDispatchable);
                }
            }

            remove
            {
                if( EventSink == null )
                {
                    throw new InvalidOperationException("There is no event sink at all.");
                }

                var strongEventSink = EventSink.Target;
                if (strongEventSink == null )
                {
                    throw new InvalidOperationException("The event wrapper no longer has a valid reference to the event sink.\r\n                                                          This only happens if someone is holding on to the event wrapper and not the event sink.\r\n                                                          Event wrappers should not be referenced in lieu of the sink.");
                }

                eventDelegate -= value;
                // Unlike add, a null value is not skipped here; the delegate is updated first,
                // then the sink is told through PostRemoveHandler.
                strongEventSink.PostRemoveHandler<TEventArgs>( EventId, value );
            }
        }

        public void OnEvent(TSender sender)
        {
           if( eventDelegate != null )
            {
               // With GenerateEventArgs unset, handlers get default(TEventArgs), which is null for
               // a class type.
               eventDelegate( this, this.GenerateEventArgs != null ? this.GenerateEventArgs( sender ) : default( TEventArgs ) );
            }
        }

        public void OnEvent(TSender sender, EventHandler<TEventArgs> handler)
        {
            if (eventDelegate != null)
            {
                // The handler is called only while it is still subscribed, so a queued call for a
                // handler removed before the dispatcher runs does nothing.
                if (eventDelegate.GetInvocationList() != null &&
                  eventDelegate.GetInvocationList().Contains(handler))
                {
                    handler(this, this.GenerateEventArgs != null ? this.GenerateEventArgs(sender) : default(TEventArgs));
                }
            }
        }
    }

    public class DiagnosticExtraInfoCallback : SCLibDiagnosticExtraInfoCallback
    {
        public DiagnosticHandler Handler { get; set; }
        public override String getDiagnosticExtraInfo ()
        {
            // Handler must be set before SCLib asks for the extra info.
            return this.Handler();
        }
    }
}
