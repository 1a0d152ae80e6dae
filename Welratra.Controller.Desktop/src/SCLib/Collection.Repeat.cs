using System;
using System.Collections;
using System.Collections.Generic;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    /// <summary>
    ///  Generic enumerator class that takes advantage of SCLib's iterator
    /// </summary>
    /// <typeparam name="T"> The interface type to provide results for.  Interface must derive from SCIObj and only exempts CTRLSVC enums</typeparam>
    public sealed class Collection<T> : IEnumerable<T> where T : SCIObj
    {
        private SCIEnumerator scLibEnumerator;

        /// <summary>
        /// Generic constructor that will take the SCLib enumerator provided and make it available through the generic wrapper.
        /// </summary>
        /// <param name="scLibEnumerator"> The object provided by SCLib functions that return a list of the requested types</param>
        public Collection( SCIEnumerator scLibEnumerator )
        {
            this.scLibEnumerator = scLibEnumerator;
        }

        /// <summary>
        ///  Gets the size of this collection based on the information provided from SCLib. 
        ///  Since this enumerator-wrapper won't know if the enumerator has special handling
        ///  enabled (ie, combination of cachedFilter), the values returned will be modified
        ///  by operations from this collection.  As a result, this count may differ from the count
        ///  returned by the SCLib enumerators.
        ///  
        ///  This is the size of the collection after any filters applied in SCLib.
        /// </summary>
        public int Count
        {
            get
            {
                // A null library enumerator is treated as an empty list rather than an error.
                return scLibEnumerator == null ? 0 : scLibEnumerator.count();
            }
        }

        /// <summary>
        ///  Gets an enumerator to allow client code to enumerate through the results of the SCLib enumerator.
        /// </summary>
        /// <returns>IEnumerator one may use to enumerate this collection of object</returns>
        public IEnumerator<T> GetEnumerator()
        {
            // Both branches are cast to IEnumerator<T> because the conditional operator needs one
            // common type for its two private classes.
            return scLibEnumerator == null ? (IEnumerator<T>)new EmptyEnumerator() : (IEnumerator<T>)new Enumerator( scLibEnumerator );
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        ///  Internal class that may be used to provide an empty enumerator of the specified T type
        ///  There's no way to enumerate this, so everything will return empty.
        /// </summary>
        private sealed class EmptyEnumerator : IEnumerator<T>
        {
            public T Current
            {
                get { return default( T ); }
            }

            public void Dispose()
            {
            }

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
        }

        /// <summary>
        ///  Internal class that actually does the enumeration based on the SCLib enumerator.  We keep this internal so that
        ///  the SCLib enumerator is never exposed by the wrapper.
        /// </summary>
        private sealed class Enumerator : IEnumerator<T>
        {
            /// <summary>
            /// This object is the one held by the collection, so every enumerator from the same
            /// collection shares one cursor.
            /// </summary>
            private SCIEnumerator scLibEnumerator;
            /// <summary>
            /// The library picks the interface for each item by this type name, so T's simple name
            /// must match an interface id it recognises.
            /// </summary>
            private String ifcId;

            /// <summary>
            ///  Constructor to initialize the SCLib enumerator and type of the collection.
            /// </summary>
            /// <param name="scLibEnumerator"> The object provided by SCLib functions that return a list of the requested types</param>
            public Enumerator( SCIEnumerator scLibEnumerator )
            {
                this.scLibEnumerator = scLibEnumerator;
                // Starting a new enumeration rewinds the shared cursor, which disturbs any other
                // enumeration still running over the same collection.
                scLibEnumerator.reset();
                ifcId = typeof(T).Name;
            }

            public T Current
            {
                get
                {
                    // The item is fetched again on every read of Current; a null result yields
                    // default(T).
                    var scObj = scLibEnumerator.getCurrent( ifcId );
                    return scObj == null ? default( T ) : scObj.QueryInterface<T>();
                }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            /// <summary>
            ///  Moves the enumerator to the next element in the list
            /// </summary>
            /// <returns> True if the enuemrator was able to move to the next element.</returns>
            public bool MoveNext()
            {
                var retval = scLibEnumerator.moveNext();
                return retval;
            }

            /// <summary>
            ///  Resets the enumerator back to being invalid/empty or prior to the beginning of the list.
            /// </summary>
            public void Reset()
            {
                scLibEnumerator.reset();
            }

            /// <summary>
            /// Empty dispose function. SCIEnumerator does not need to be disposed.
            /// </summary>
            public void Dispose()
            {
            }
        }
    }
}
