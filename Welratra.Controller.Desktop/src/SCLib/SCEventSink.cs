/*
 * Forwards events from one sender object to per-event wrappers keyed by event id, and subscribes
 * to that sender only while some wrapper has subscribers. Derived classes register wrappers with
 * AddEventWrapper and implement Subscribe and Unsubscribe. PreAddHandler subscribes when no
 * wrapper has subscribers yet, so it fits being called before a handler is attached.
 * PostRemoveHandler unsubscribes once none remain, so it fits being called after a handler is
 * removed. Unsubscribing also drops the sender, after which both methods throw. dispatchEvent
 * converts the incoming sender to TSender and hands it to the wrapper registered for that event
 * id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    public abstract class EventSink<TSender> : SCIEventSinkSwigBase where TSender : SCIObj
    {
        protected EventSink(TSender sender)
        {
            this.Sender = sender;
        }

        [ContractInvariantMethod]
        private void ContractInvariants()
        {
        }

        protected void AddEventWrapper(IEventWrapper<TSender> eventWrapper)
        {
            // Dictionary.Add throws ArgumentException if a wrapper with the same EventId is
            // already registered.
            this.eventWrappers.Add(eventWrapper.EventId, eventWrapper);
        }

        private readonly Dictionary<string, IEventWrapper<TSender>> eventWrappers = new Dictionary<string, IEventWrapper<TSender>>();

        public void PreAddHandler<TEventArgs>(string eventId, EventHandler<TEventArgs> handler) where TEventArgs : EventArgs
        {
            if (this.Sender == null)
            {
                throw new InvalidOperationException("The EventSink is invalid, and has no sender.");
            }
            IEventWrapper<TSender> wrapper;
            // The lookup only validates the id. An unknown id throws before any subscription
            // change.
            if (!this.eventWrappers.TryGetValue(eventId, out wrapper))
            {
                throw new ArgumentException("EventSink: event not found.", "eventId");
            }

            // For the first handler, nothing is subscribed and no wrapper has subscribers, so the
            // sink subscribes. For a second handler HasSubscribers is true and nothing happens. A
            // null handler never subscribes.
            if (!isSubscribed && !HasSubscribers && handler != null)
            {
                Subscribe(Sender);
                isSubscribed = true;
            }
        }

        public void PostRemoveHandler<TEventArgs>(string eventId, EventHandler<TEventArgs> handler) where TEventArgs : EventArgs
        {
            if (this.Sender == null)
            {
                throw new InvalidOperationException("The EventSink is invalid, and has no sender.");
            }
            IEventWrapper<TSender> wrapper;
            if (!this.eventWrappers.TryGetValue(eventId, out wrapper))
            {
                throw new ArgumentException("EventSink: event not found.", "eventId");
            }
            if (isSubscribed && !HasSubscribers && handler != null)
            {
                Unsubscribe(Sender);
                // Clearing Sender makes the sink unusable: any later PreAddHandler or
                // PostRemoveHandler throws InvalidOperationException.
                Sender = null;
                isSubscribed = false;
            }
        }

        protected abstract void Subscribe(TSender sender);

        protected abstract void Unsubscribe(TSender sender);

        /// <summary>
        /// Scans every wrapper, skips null entries, and returns true at the first one with
        /// subscribers. An empty registry gives false.
        /// </summary>
        protected bool HasSubscribers
        {
            get
            {
                foreach (IEventWrapper<TSender> eventWrapper in eventWrappers.Values)
                {
                    if (eventWrapper != null && eventWrapper.HasSubscribers)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private bool isSubscribed;

        public TSender Sender { get; private set; }

        public override void dispatchEvent(SCIObj pSender, string sEventID)
        {
            // The event is dropped without error if the sender does not convert, the id is
            // unregistered, or the registered wrapper is null.
            TSender sender = pSender.QueryInterface<TSender>();
            IEventWrapper<TSender> action;
            if (sender != null && this.eventWrappers.TryGetValue(sEventID, out action) && action != null)
            {
                action.OnEvent(sender);
            }
        }

        /// <summary>
        /// Accepts every event type, so filtering happens only in dispatchEvent.
        /// </summary>
        public override bool listenToEventType(string arg0)
        {
            return true;
        }
    }

	// Contract class to provide contracts for EventSink<T>
	[ContractClassFor(typeof(EventSink<>))]
	public abstract class EventSinkContracts<T> : EventSink<T> where T : SCIObj
	{
		/// <summary>
		/// Every member throws NotImplementedException. The class exists to be named by
		/// ContractClassFor, not to be used as a working sink.
		/// </summary>
		public EventSinkContracts(T sender)
			: base(sender)
		{
			throw new NotImplementedException();
		}

		protected override void Subscribe(T sender)
		{
			throw new NotImplementedException();
		}

		protected override void Unsubscribe(T sender)
		{
			throw new NotImplementedException();
		}
	}
}
