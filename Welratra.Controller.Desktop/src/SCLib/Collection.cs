using System;
using System.Collections;
using System.Collections.Generic;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    /// <summary>
    /// The Collection class wraps the usage of a SCIEnumerator.
    /// </summary>
    public sealed class Collection<T> : IEnumerable<T> where T : SCIObj
    {
        private SCIEnumerator scLibEnumerator;

        /// <summary>
        /// A null enumerator is accepted; Count then reports 0 and enumeration yields nothing.
        /// </summary>
        public Collection(SCIEnumerator scLibEnumerator)
        {
            this.scLibEnumerator = scLibEnumerator;
        }

        public int Count
        {
            get
            {
                if (scLibEnumerator != null)
                    return scLibEnumerator.count();

                return 0; // If there is no enumerator, return 0.
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public IEnumerator<T> GetEnumerator()
        {
            IEnumerator<T> newEnumerator = null;

            try
            {
                if (scLibEnumerator != null)
                {
                    newEnumerator = new Enumerator(scLibEnumerator);
                }
                else
                {
                    newEnumerator = new EmptyEnumerator();
                }

                IEnumerator<T> returnValue = newEnumerator;
                // Clearing the local hands ownership to the caller, so the finally block disposes
                // the enumerator only if something threw before this point.
                newEnumerator = null;

                return returnValue;
            }
            finally
            {
                if (newEnumerator != null)
                {
                    newEnumerator.Dispose();
                }
            }
        }

        /// <summary>
        /// Nested class, enumerator implementation. The functions should be pretty self explanatory.
        /// </summary>
        private sealed class Enumerator : IEnumerator<T>
        {
            /// <summary>
            /// The SoCo library enumerator to wrap.
            /// </summary>
            private SCIEnumerator scLibEnumerator;

            /// <summary>
            /// String containing the reflected name of T, for using to grab wrapped SoCo library elements.
            /// </summary>
            private string ifcId;

            public Enumerator(SCIEnumerator scLibEnumerator)
            {
                this.scLibEnumerator = scLibEnumerator;
                // Every enumerator wraps the same library enumerator and resets it here, so two
                // enumerations running at once share and move one cursor.
                this.scLibEnumerator.reset(); // Reset SCLib's internal enumerator
                this.ifcId = typeof(T).Name; // Most (possibly all) SCLib elements seem to be named with their ID
                // Grab the name for doing safe conversions later
            }


            T IEnumerator<T>.Current
            {
                get
                {
                    // The element is fetched under T's type name, and a null from the library is
                    // returned as null instead of throwing.
                    SCIObj current = scLibEnumerator.getCurrent(ifcId);

                    if (current != null)
                        return current.QueryInterface<T>();
                    else
                        return null;
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return ((IEnumerator<T>)this).Current;
                }
            }

            bool IEnumerator.MoveNext()
            {
                return scLibEnumerator.moveNext();
            }

            void IEnumerator.Reset()
            {
                scLibEnumerator.reset();
            }

            /// <summary>
            /// Nothing is released here because the library enumerator belongs to the collection,
            /// not to this wrapper.
            /// </summary>
            public void Dispose()
            {

            }
        }

        /// <summary>
        /// Used when no library enumerator was given; MoveNext always returns false, so Current is
        /// never reached in a normal loop.
        /// </summary>
        private sealed class EmptyEnumerator : IEnumerator<T>
        {

            #region IEnumerator<T> Members

            public T Current
            {
                get { return null; }
            }

            #endregion

            #region IDisposable Members

            public void Dispose()
            {

            }

            #endregion

            #region IEnumerator Members

            object IEnumerator.Current
            {
                get { return null; }
            }

            public bool MoveNext()
            {
                return false;
            }

            public void Reset()
            {

            }

            #endregion
        }
    }
}
