/*
 * Wraps a COM object activated from a fixed CLSID and hands it to caller delegates, logging and
 * swallowing five exception types. A static reference count shares one elevated instance.
 * createElevatedInstance activates a proxy, calls Elevate through runSafely, and stores the proxy
 * only when that succeeds. Later calls only raise the count. releaseElevation lowers the count and
 * drops the shared proxy at zero. getInstance returns the shared proxy when one is held, and
 * otherwise a new one.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Welratra.Controller.Desktop.Logging;

namespace Welratra.Controller.Desktop.Utilities
{
    internal class WelratraAdminProxy
    {
        private static readonly Guid WelratraAdminGUID = new Guid("4CE675BD-5B6A-43E2-9714-09FF083F5999");

        /// <summary>
        /// Set only while _welratraAdminProxyRefCount is above zero; the two are changed together.
        /// </summary>
        private static WelratraAdminProxy _welratraAdminProxy;

        private static int _welratraAdminProxyRefCount
        ;

        private WelratraAdmWrapper.WelratraAdminGlue _welratraAdmin;

        /// <summary>
        /// When nothing is held, each call activates a new COM object that is not stored, so two
        /// calls return different proxies.
        /// </summary>
        public static WelratraAdminProxy getInstance()
        {
            if (_welratraAdminProxy == null)
            {
                return new WelratraAdminProxy();
            }

            return _welratraAdminProxy;
        }

        //
        // Elevated WelratraAdmin instance methods
        //

        public static bool createElevatedInstance()
        {
            // On the first request the count goes from 0 to 1 only if Elevate succeeds. Three
            // successful calls leave the count at 3, all sharing one COM object.
            if (_welratraAdminProxyRefCount == 0)
            {
                WelratraAdminProxy proxy = getInstance();
                if (proxy != null)
                {
                    // If activation failed, _welratraAdmin is null and Elevate throws
                    // NullReferenceException. runSafely catches it, so false is returned and
                    // nothing is stored.
                    if (proxy.runSafely(
                        welratraAdmin => welratraAdmin.Elevate()))
                    {
                        _welratraAdminProxy = proxy;
                        _welratraAdminProxyRefCount++;

                        return true;
                    }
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
            // A release while the count is zero is ignored, so the count never goes negative.
            if (_welratraAdminProxyRefCount > 0)
            {
                _welratraAdminProxyRefCount--;

                if (_welratraAdminProxyRefCount == 0)
                {
                    // The next createElevatedInstance then activates and elevates a new object.
                    _welratraAdminProxy = null;
                }
            }
        }

        public bool runSafely(Action<WelratraAdmWrapper.WelratraAdminGlue> action)
        {
            return runSafely(action, "");
        }

        /// <summary>
        /// Returns true only if the action finishes. The five caught exception types are logged,
        /// with exceptionMessage when it is not empty, and give false. Any other exception
        /// propagates.
        /// </summary>
        public bool runSafely(Action<WelratraAdmWrapper.WelratraAdminGlue> action, string exceptionMessage)
        {
            try
            {
                action.Invoke(_welratraAdmin);

                return true;
            }
            catch (COMException e)
            {
                if (!string.IsNullOrEmpty(exceptionMessage))
                {
                    LogManager.Logger.LogError(e, exceptionMessage);
                }
                else
                {
                    LogManager.Logger.LogError(e);
                }
            }
            catch (InvalidCastException ice)
            {
                if (!string.IsNullOrEmpty(exceptionMessage))
                {
                    LogManager.Logger.LogError(ice, exceptionMessage);
                }
                else
                {
                    LogManager.Logger.LogError(ice);
                }
            }
            catch (UnauthorizedAccessException ue)
            {
                if (!string.IsNullOrEmpty(exceptionMessage))
                {
                    LogManager.Logger.LogError(ue, exceptionMessage);
                }
                else
                {
                    LogManager.Logger.LogError(ue);
                }
            }
            catch (FileLoadException fe)
            {
                if (!string.IsNullOrEmpty(exceptionMessage))
                {
                    LogManager.Logger.LogError(fe, exceptionMessage);
                }
                else
                {
                    LogManager.Logger.LogError(fe);
                }
            }
            catch (NullReferenceException nre)
            {
                if (!string.IsNullOrEmpty(exceptionMessage))
                {
                    LogManager.Logger.LogError(nre, exceptionMessage);
                }
                else
                {
                    LogManager.Logger.LogError(nre);
                }
            }

            return false;
        }

        /// <summary>
        /// Unlike runSafely, exceptions reach the caller, and a null COM object is passed through
        /// unchanged.
        /// </summary>
        public void run(Action<WelratraAdmWrapper.WelratraAdminGlue> action)
        {
            action.Invoke(_welratraAdmin);
        }

        /// <summary>
        /// Private, so instances are created only through getInstance.
        /// </summary>
        private WelratraAdminProxy()
        {
            try
            {
                _welratraAdmin = (WelratraAdmWrapper.WelratraAdminGlue) Activator.CreateInstance(Type.GetTypeFromCLSID(WelratraAdminGUID));
            }
            catch (COMException e)
            {
                // The proxy still exists but holds null, so later actions receive null.
                _welratraAdmin = null;
                LogManager.Logger.LogError(e, "WelratraAdminProxy.WelratraAdminProxy()");
            }
        }
    }
}
