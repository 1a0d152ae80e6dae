/*
 * Holds a household's state, sub-state and chicken-exit flag as a value type whose equality,
 * hashing and text use only State and SubState.
 */
using System;

namespace Welratra.Controller.Desktop.SCLib
{
    public struct ConnectivityState
    {
        public HouseholdState State { get; set; }
        public HouseholdSubState SubState { get; set; }
        public bool CanChickenExit { get; set; }

        #region Equality Overrides
        public override bool Equals(object obj)
        {
            // A null or any other type fails the type check and returns false; a match is unboxed
            // and compared by the private overload.
            return obj is ConnectivityState && Equals((ConnectivityState) obj);
        }

        public static bool operator ==(ConnectivityState left,
                                       ConnectivityState right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ConnectivityState left,
                                       ConnectivityState right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// CanChickenExit is not compared, so two values differing only in that flag are equal.
        /// </summary>
        private bool Equals(ConnectivityState other)
        {
            return State == other.State && SubState == other.SubState;
        }

        public override int GetHashCode()
        {
            // The flag is also left out of the hash, which keeps it consistent with Equals.
            return State.GetHashCode() ^ SubState.GetHashCode();
        }

        public override string ToString()
        {
            // Produces State and SubState joined by a dot.
            return State + "." + SubState;
        }
        #endregion
    }
}
