/*
 * Keeps a map from native pointers to the delegates that destroy them, so wrapped native objects
 * can be freed either at once or later in batches. RegisterObject adds a record with a count of 1,
 * or adds a reference to a pointer it already knows. CleanupObjectNow and MarkObjectToBeFreed both
 * decrement the count under the map lock and drop the entry at zero; the first then runs the
 * destructor at once, the second queues it. CleanupObjects drains that queue, and
 * CleanupAllRemainingObjectsExceptFor tears down everything left except the given wrappers. The
 * map and the queue are each guarded by locking on themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;

namespace Welratra.SCLib.Interop.Utils
{
    public static class NativeObjectManager
    {
     // --- Data ---
        //
        private static Dictionary<IntPtr, NativeObjectDtorRecord> nativeObjects = 
                new Dictionary<IntPtr, NativeObjectDtorRecord>(200);
        /// <summary>
        /// Records whose destructor is deferred: MarkObjectToBeFreed fills this queue and
        /// CleanupObjects empties it.
        /// </summary>
        private static Queue<NativeObjectDtorRecord> dtorQueue = 
                new Queue<NativeObjectDtorRecord>(200);

        /// <summary>
        /// Set once CleanupAllRemainingObjectsExceptFor has run; after that, a lookup of an unknown
        /// pointer is no longer traced as an error.
        /// </summary>
        private static bool AllObjectsHaveBeenCleanedUp = false;


        private class NativeObjectDtorRecord
        {
         // --- Data ---
            //
            private IntPtr cPtr;
            private DestructorDelegate dtorDelegate;
            /// <summary>
            /// Starts at 1 for the registration that creates the record, and each repeat
            /// registration of the same pointer adds one.
            /// </summary>
            private int refCnt = 1;

            public NativeObjectDtorRecord(IntPtr cPtr, DestructorDelegate dtorDelegate)
            {
                this.cPtr = cPtr;
                this.dtorDelegate = dtorDelegate;
            }

            /// <summary>
            /// Wraps the pointer in a HandleRef owned by this record and passes it to the stored
            /// destructor delegate.
            /// </summary>
            public void cleanup()
            {
                HandleRef dummy = new HandleRef(this, cPtr);
                dtorDelegate(dummy);
            }

            public bool isSet()
            {
                return(cPtr != IntPtr.Zero);
            }

            public int addRef()
            {
                Interlocked.Increment(ref refCnt);
                return(refCnt);
            }

            public int release()
            {
                Interlocked.Decrement(ref refCnt);
                return(refCnt);
            }

            public int getRefCnt()
            {
                return(refCnt);
            }

            public IntPtr getCPtr()
            {
                return (cPtr);
            }

        }


     // --- Native Destructor Delegate ---

        public delegate void DestructorDelegate(HandleRef nativeObj);


     // --- API ---

        internal static void RegisterObject(IntPtr cPtr, DestructorDelegate dtorDelegate)
        {
            if (cPtr == IntPtr.Zero)
                throw new ArgumentException("cPtr cannot be Zero", "cPtr");
            if (dtorDelegate == null)
                throw new ArgumentException("dtroDelegate cannot be null", "dtorDelegate");

            NativeObjectDtorRecord dtrRec;
            lock (nativeObjects)
            {
                // A pointer that is already registered only gains a reference; the delegate passed
                // in this call is not stored, so the first one stays.
                if (nativeObjects.TryGetValue(cPtr, out dtrRec))
                {
                    dtrRec.addRef();
                }
                else
                {
                    dtrRec = new NativeObjectDtorRecord(cPtr, dtorDelegate);
                    nativeObjects.Add(cPtr, dtrRec);
                }
            }
        }

        /// <summary>
        /// Runs the destructor synchronously on the calling thread whenever a record is found.
        /// </summary>
        internal static void CleanupObjectNow(IntPtr cPtr)
        {
            NativeObjectDtorRecord dtrRec = lookupRecordAndDecrementRefCountForCPtr(cPtr);
            if (dtrRec != null)
                dtrRec.cleanup();
        }

        /// <summary>
        /// Defers the destructor: the record is queued, and its cleanup runs later on the thread
        /// that calls CleanupObjects.
        /// </summary>
        internal static void MarkObjectToBeFreed(IntPtr cPtr)
        {
            NativeObjectDtorRecord dtrRec = lookupRecordAndDecrementRefCountForCPtr(cPtr);

            if (dtrRec != null)
            {
                lock (dtorQueue)
                {
                    dtorQueue.Enqueue(dtrRec);
                }
            }
        }

        private static NativeObjectDtorRecord lookupRecordAndDecrementRefCountForCPtr(IntPtr cPtr)
        {
            NativeObjectDtorRecord dtrRec;

            lock(nativeObjects)
            {
                if (nativeObjects.TryGetValue(cPtr, out dtrRec))
                {
                    // The record is returned whenever it is found, whether or not the count
                    // reached zero; the pointer is removed from the map only at zero.
                    if (dtrRec.release() == 0)
                        nativeObjects.Remove(cPtr);
                }
                else if (!AllObjectsHaveBeenCleanedUp)
                {
                    // After the final teardown, missing pointers are expected and are not
                    // reported.
                    Trace.TraceError("error: lookupRecordAndDecrementRefCountForCPtr() can't find native object {0}!", cPtr);
                }
            }

            return (dtrRec);
        }

        /// <summary>
        /// Returns true when records remain queued. A limit of 0 means no deadline, and the queue
        /// is drained until empty. Otherwise the clock is checked after each destructor, so at
        /// least one queued record is processed; with a 50 ms limit, the loop stops after the first
        /// destructor that finishes past the deadline.
        /// </summary>
        public static bool CleanupObjects(int maxTimeInMilliseconds)
        {
            DateTime maxTime = DateTime.UtcNow.AddMilliseconds(maxTimeInMilliseconds);
            bool bDone = false;

            while (!bDone)
            {
                NativeObjectDtorRecord dtrRec = null;

                // The lock is held only for the dequeue, so destructors run outside it and other
                // threads can keep queuing.
                lock (dtorQueue)
                {
                    if (dtorQueue.Count() > 0)
                        dtrRec = dtorQueue.Dequeue();
                }


                if (dtrRec != null)
                {
                    dtrRec.cleanup();
                }
                else
                {
                    bDone = true;
                }

                if (!bDone && maxTimeInMilliseconds != 0)
                {
                    bDone = DateTime.UtcNow >= maxTime;
                }
            }

            return (dtorQueue.Count() != 0);
        }

        public static void CleanupAllRemainingObjectsExceptFor(IEnumerable<NativeObjectWrapper> listOfObjectsToExclude)
        {
            // Drains the deferred queue with no time limit first, so queued destructors run before
            // the rest of the map is torn down.
            CleanupObjects(0);

            List<NativeObjectDtorRecord> tempList = new List<NativeObjectDtorRecord>();
            lock (nativeObjects)
            {
                // Excluded records are taken out of the map during the teardown and put back
                // afterwards with their counts unchanged.
                foreach(NativeObjectWrapper wrapper in listOfObjectsToExclude)
                {
                    IntPtr rec = wrapper.getNativeCPtr();

                    if (rec != IntPtr.Zero)
                    {
                        NativeObjectDtorRecord dRec;
                        if (nativeObjects.TryGetValue(rec, out dRec))
                        {
                            nativeObjects.Remove(rec);
                            tempList.Add(dRec);
                        }
                    }
                }

                foreach ( KeyValuePair<IntPtr, NativeObjectDtorRecord> rec in nativeObjects)
                {
                    if (rec.Value != null)
                    {
                        // Runs the destructor once for each outstanding reference: a record
                        // registered three times gets three cleanup calls.
                        while (rec.Value.getRefCnt() > 0) 
                        {
                            rec.Value.cleanup();
                            rec.Value.release();
                        }
                    }
                }
                nativeObjects.Clear();

                foreach(NativeObjectDtorRecord dRec in tempList)
                {
                    nativeObjects.Add(dRec.getCPtr(), dRec);
                }
            }
            // From here on, lookups of pointers missing from the map are silent.
            AllObjectsHaveBeenCleanedUp = true;
        }


    }

}
