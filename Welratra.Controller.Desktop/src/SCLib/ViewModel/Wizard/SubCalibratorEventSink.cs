/*
 * Turns the sub calibrator's state-changed interop event into a PhaseChanged event whose args
 * report whether the calibrator is out of phase. The constructor builds one wrapper for that event
 * and registers it with the base sink. The Subscribe and Unsubscribe overrides attach this sink to
 * the sender and detach it again.
 */
using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// Phase event args
    /// </summary>
    public class PhaseEventArgs : EventArgs
    {
        /// <summary> Gets or sets a value indicating whether we are out of phase </summary>
        public bool IsOutOfPhase { get; set; }
    }

    /// <summary>
    /// Event sink for the sub calibrator.  
    /// </summary>
    public class SubCalibratorEventSink : EventSink<SCISubCalibrator>
    {
        public EventWrapper<PhaseEventArgs, SCISubCalibrator> PhaseChanged { get; private set; }

        public SubCalibratorEventSink(SCISubCalibrator sender )
            : base(sender)
        {
            // The wrapper pairs the state-changed event id with the generator below, which reads
            // the phase from the sender.
            PhaseChanged = new EventWrapper<PhaseEventArgs, SCISubCalibrator>(this)
            {
                EventId = sclib.SCISUBCALIBRATOR_ONSTATECHANGED_EVENT,
                GenerateEventArgs = GeneratePhaseChangedEventArgs,
                ShouldSendOnSubscribe = true
            };

            AddEventWrapper(PhaseChanged);
        }

        protected PhaseEventArgs GeneratePhaseChangedEventArgs(SCISubCalibrator sender)
        {
            // A null sender throws instead of producing args, so a missing sender is never
            // reported as in phase.
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            var phase = sender.getPhase();
            // Only PHASE_A and PHASE_NA count as in phase: PHASE_A gives false, and any other
            // phase value gives true.
            return new PhaseEventArgs
            {
                IsOutOfPhase = phase != SCISubCalibrator.Phase.PHASE_A && phase != SCISubCalibrator.Phase.PHASE_NA
            };
        }

        protected override void Subscribe(SCISubCalibrator sender)
        {
            sender.subscribe(this);
        }

        protected override void Unsubscribe(SCISubCalibrator sender)
        {
            sender.unsubscribe(this);
        }
    }
}
