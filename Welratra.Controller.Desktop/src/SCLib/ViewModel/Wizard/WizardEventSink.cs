/*
 * Base for objects that listen to a native wizard and expose its events as typed wrappers. The
 * constructor builds up to three wrappers from the given ids. The state-changed wrapper is always
 * created, while the transition-controls and state-update wrappers exist only for non-empty ids
 * and otherwise stay null. Subscribe and Unsubscribe hand this sink itself to the wizard.
 */
using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public abstract class WizardEventSink<TWizard> : EventSink<TWizard>
        where TWizard : SCIWizard
    {
        protected WizardEventSink(TWizard sender, string transitionControlsChangedEventId, string stateChangedEventId, string stateUpdateEventId)
            : base(sender)
        {
            if (!String.IsNullOrEmpty(transitionControlsChangedEventId))
            {
                TransitionControlsChanged = new EventWrapper<EventArgs, TWizard>(this)
                {
                    EventId = transitionControlsChangedEventId,
                    GenerateEventArgs = GenerateEventArgs,
                    ShouldSendOnSubscribe = false
                };

                AddEventWrapper(TransitionControlsChanged);
            }

            // Unlike the other two, this wrapper is built even when its id is null or empty.
            StateChanged = new EventWrapper<WizardStateTransitionEventArgs, TWizard>(this)
            {
                EventId = stateChangedEventId,
                GenerateEventArgs = GenerateWizardStateTransitionEventArgs,
                ShouldSendOnSubscribe = false
            };

            AddEventWrapper(StateChanged);


            if (!String.IsNullOrEmpty(stateUpdateEventId))
            {
                StateUpdate = new EventWrapper<EventArgs, TWizard>(this)
                {
                    EventId = stateUpdateEventId,
                    GenerateEventArgs = GenerateEventArgs,
                    ShouldSendOnSubscribe = false
                };

                AddEventWrapper(StateUpdate);
            }
        }

        public EventWrapper<EventArgs, TWizard> TransitionControlsChanged { get; private set; }

        public EventWrapper<WizardStateTransitionEventArgs, TWizard> StateChanged { get; private set; }

        public EventWrapper<EventArgs, TWizard> StateUpdate { get; private set; }

        /// <summary>
        /// Both plain wrappers share this generator, so their events carry no data.
        /// </summary>
        protected EventArgs GenerateEventArgs(TWizard sender)
        {
            return EventArgs.Empty;
        }

        protected WizardStateTransitionEventArgs GenerateWizardStateTransitionEventArgs(TWizard sender)
        {
            // Direction and state are read from the Sender property, not from the sender argument,
            // at the moment the args are generated. They therefore reflect the wizard's current
            // state.
            var wizArgs = new WizardStateTransitionEventArgs();
            wizArgs.Direction = Sender.getStateTransitionDirection();
            wizArgs.State = Sender.getState();

            return wizArgs;
        }

        protected override void Subscribe(TWizard sender)
        {
            sender.subscribe(this);
        }

        protected override void Unsubscribe(TWizard sender)
        {
            sender.unsubscribe(this);
        }
    }
}
