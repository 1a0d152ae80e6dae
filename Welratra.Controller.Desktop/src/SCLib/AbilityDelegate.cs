/*
 * Supplies the library's ability policy through one shared instance. No ability is ever
 * disallowed, and only QD_LIBRARY_UNAVAILABLE counts as always available. No prerequisite applies
 * to any ability, and every prerequisite query or action answers false. The listener passed to
 * initialize is kept until shutdown clears it.
 */
using System;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.Logging;

namespace Welratra.Controller.Desktop.SCLib
{
    public class AbilityDelegate : SCIAbilityDelegateSwigBase
    {
        /// <summary>
        /// Created once when the type loads; GetInstance always returns this same object, so every
        /// caller shares its listener field.
        /// </summary>
        private static readonly AbilityDelegate abilityDelegateInstance = new AbilityDelegate();
        private SCIAbilityListener listener = null;

        /// <summary>
        /// Private so that the static field stays the only instance.
        /// </summary>
        private AbilityDelegate()
        {

        }

        public static AbilityDelegate GetInstance()
        {
            return abilityDelegateInstance;
        }

        public override bool isAlwaysDisallowed(Ability ability)
        {
            return false;
        }

        public override bool isAlwaysAvailable(Ability ability)
        {
            // QD_LIBRARY_UNAVAILABLE should always be enabled, even if we
            // say that the library passes its prereqs. ABI handles it specially
            // and will remove it if you have a library.

            return ability == Ability.QD_LIBRARY_UNAVAILABLE;
        }

        /// <summary>
        /// No ability is tied to any prerequisite, and the can, suggest, request and enable methods
        /// below likewise refuse every prerequisite.
        /// </summary>
        public override bool isPrereq(Prereq prereq, Ability ability)
        {
            return false;
        }

        public override bool canSuggestPrereq(Prereq prerequisite)
        {
            return false;
        }

        public override bool canRequestPrereq(Prereq prerequisite)
        {
            return false;
        }

        public override bool canEnablePrereq(Prereq prerequisite)
        {
            return false;
        }

        public override bool suggestPrereq(Prereq prerequisite)
        {
            return false;
        }

        public override bool requestPrereq(Prereq prerequisite)
        {
            return false;
        }

        public override bool enablePrereq(Prereq prerequisite)
        {
            return false;
        }

        public override int getIOSControlPanelSwipeDirection()
        {
            // Throws on every call, so callers must not ask for this value on this platform.
            throw new InvalidOperationException("Cannot get control panel direction for ICR on Windows");
        }

        public override bool requireFineLocationPermission()
        {
            return false;
        }

        public override void initialize(SCIAbilityListener listener)
        {
            this.listener = listener;
        }

        public override void shutdown()
        {
            listener = null;
        }
    }
}
