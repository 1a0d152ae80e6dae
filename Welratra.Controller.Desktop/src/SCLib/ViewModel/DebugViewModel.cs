using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// The debug console's view of the library's debug interface: operation delay, failure
    /// injection, listener limit, object count and a forced crash. Nothing is done while no
    /// debug interface is bound.
    /// </summary>
    public class DebugViewModel : AbstractViewModel<SCIDebug>
    {
        private SCIDebug debug;
        private int objectCount;

        public override void Update(SCIDebug model)
        {
            debug = model;
            IsModelValid = model != null;
            RefreshObjectCount();
        }

        public override void Invalidate()
        {
            debug = null;
            IsModelValid = false;
        }

        /// <summary>
        /// The library's count of live objects, as last refreshed.
        /// </summary>
        public int ObjectCount
        {
            get { return objectCount; }
            private set
            {
                if (objectCount != value)
                {
                    objectCount = value;
                    OnPropertyChanged("ObjectCount");
                }
            }
        }

        public void RefreshObjectCount()
        {
            if (debug != null)
            {
                ObjectCount = debug.getSCLibObjectCount();
            }
        }

        public void SetOperationDelay(int delayInMilliseconds)
        {
            if (debug != null)
            {
                debug.setGlobalOpsDelay(delayInMilliseconds);
            }
        }

        /// <summary>
        /// Fails the nth network operation named operationName, then every following
        /// failEverySubsequentNth one; zeros turn failure injection off.
        /// </summary>
        public void SetFailureConditions(int failNth, int failEverySubsequentNth, string operationName)
        {
            if (debug != null)
            {
                debug.setNetworkIOFailureCondition(failNth, failEverySubsequentNth, operationName);
            }
        }

        public void SetMaxListeners(int maxListeners)
        {
            if (debug != null)
            {
                debug.setMaxListenerCountThreshold(maxListeners);
            }
        }

        public void ForceCrash()
        {
            if (debug != null)
            {
                debug.forceCrash();
            }
        }

        /// <summary>
        /// Empties the library's artwork caches, so all artwork is fetched again.
        /// </summary>
        public static void ClearArtworkCaches()
        {
            LibraryManager library = Listener.Singleton.Library;
            if (library != null && library.Library != null)
            {
                SCIArtworkCacheManager cacheManager = library.Library.QueryInterface<SCIArtworkCacheManager>();
                if (cacheManager != null)
                {
                    cacheManager.emptyAllCaches();
                }
            }
        }
    }
}
