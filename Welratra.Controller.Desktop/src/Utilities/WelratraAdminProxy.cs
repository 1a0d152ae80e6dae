/*
 * Wraps one WelratraAdminGlue object per proxy and shares an elevated proxy through a static
 * reference count. createElevatedInstance elevates and stores a new proxy on its first call; later
 * calls only count up. releaseElevation counts down and drops the shared proxy at zero, so the two
 * calls must come in pairs. While no elevation is held, getInstance builds a fresh, unelevated
 * proxy on every call without storing it.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.Controller.Desktop.Logging;
using WelratraAdmWrapper;

namespace Welratra.Controller.Desktop.Utilities
{
    class WelratraAdminProxy
    {
        private static WelratraAdminProxy _welratraAdminProxy;
        private static int _welratraAdminProxyRefCount;

        private WelratraAdminGlue _welratraAdmin;

        public static WelratraAdminProxy getInstance()
        {
            if (_welratraAdminProxy == null)
            {
                // This proxy is not kept, so two calls here give two separate glue objects.
                return new WelratraAdminProxy();
            }
            else
            {
                return _welratraAdminProxy;
            }
        }

        public static bool createElevatedInstance()
        {
            // Example: the first call elevates and sets the count to 1; a second call gives 2 with
            // no new Elevate. Two releases bring it back to 0 and clear the shared proxy.
            if (_welratraAdminProxyRefCount == 0)
            {
                bool elevationRetval = false;
                WelratraAdminProxy localAdminProxy = WelratraAdminProxy.getInstance();

                if (localAdminProxy != null)
                {
                    elevationRetval = localAdminProxy.runSafely(welratraAdmin =>
                    {
                        welratraAdmin.Elevate();
                    });
                }

                // A failed Elevate leaves the count at 0 and nothing stored, so the next call
                // tries again.
                if (elevationRetval)
                {
                    _welratraAdminProxy = localAdminProxy;
                    _welratraAdminProxyRefCount++;
                    return true;
                }
            }
            else
            {
                _welratraAdminProxyRefCount++;
                return true;
            }

            return false;
        }

        public static void releaseElevation()
        {
            // Releasing with the count already at 0 does nothing, so extra releases cannot push it
            // negative.
            if (_welratraAdminProxyRefCount > 0)
            {
                _welratraAdminProxyRefCount--;
                if (_welratraAdminProxyRefCount == 0)
                {
                    _welratraAdminProxy = null;
                }
            }
        }

        /// <summary>
        /// Only the five exception types below are caught. Each is logged, with the message when
        /// one is given, and turned into false; any other exception from the action reaches the
        /// caller.
        /// </summary>
        public bool runSafely(Action<WelratraAdminGlue> action, String exceptionMessage)
        {
            try
            {
                action.Invoke(_welratraAdmin);
                return true;
            }
            catch (COMException e)
            {
                if (!String.IsNullOrEmpty(exceptionMessage))
                {
                    LogManager.Logger.LogError(e, exceptionMessage);
                }
                else
                {
                    LogManager.Logger.LogError(e);
                }
            }
            catch (InvalidCastException e)
            {
                if (!String.IsNullOrEmpty(exceptionMessage))
                {
                    LogManager.Logger.LogError(e, exceptionMessage);
                }
                else
                {
                    LogManager.Logger.LogError(e);
                }
            }
            catch (UnauthorizedAccessException e)
            {
                if (!String.IsNullOrEmpty(exceptionMessage))
                {
                    LogManager.Logger.LogError(e, exceptionMessage);
                }
                else
                {
                    LogManager.Logger.LogError(e);
                }
            }
            catch (System.IO.FileLoadException e)
            {
                if (!String.IsNullOrEmpty(exceptionMessage))
                {
                    LogManager.Logger.LogError(e, exceptionMessage);
                }
                else
                {
                    LogManager.Logger.LogError(e);
                }
            }
            catch (NullReferenceException e)
            {
                if (!String.IsNullOrEmpty(exceptionMessage))
                {
                    LogManager.Logger.LogError(e, exceptionMessage);
                }
                else
                {
                    LogManager.Logger.LogError(e);
                }
            }

            return false;
        }

        public bool runSafely(Action<WelratraAdminGlue> action)
        {
            return runSafely(action, "");
        }

        /// <summary>
        /// Unlike runSafely, this lets every exception from the action propagate.
        /// </summary>
        public void run(Action<WelratraAdminGlue> action)
        {
            action.Invoke(_welratraAdmin);
        }

        private WelratraAdminProxy()
        {
            try
            {
                // If creation throws a COMException, the glue stays null and actions receive null.
                // A NullReferenceException from using it is one of the types runSafely catches.
                _welratraAdmin = new WelratraAdminGlue();
            }
            catch (COMException e)
            {
                _welratraAdmin = null;
                LogManager.Logger.LogError(e, "WelratraAdminProxy.WelratraAdminProxy()");
            }
        }

    }
}
