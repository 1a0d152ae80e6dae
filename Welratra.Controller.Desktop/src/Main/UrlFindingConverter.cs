/*
 * Turns a troubleshooting key into a help address for data binding. Convert asks the library
 * reached through Listener.Singleton for the recommended address that matches Key. It falls back
 * to a fixed vendor address when the library is absent, the key is unknown, or the lookup gives
 * null or empty. The result can also be wrapped in a format string passed as the binding
 * parameter. Conversion works in one direction only.
 */
using System;
using System.Globalization;
using Welratra.Controller.Desktop.Utilities;
using Welratra.Controller.Desktop.SCLib;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Main
{
    /// <summary>
    /// Converter to find and translate a url. Used primarily for binding the troubleshooting help link.
    /// </summary>
    public class UrlFindingConverter : GenericValueConverter<object, string, string>
    {
        public string Key { get; set; }

        /// <summary>
        /// Convert the string at key to the proper url.
        /// </summary>
        /// <param name="parameter">Formatting parameter for string.Format</param>
        public override string Convert(object value, string parameter, CultureInfo culture)
        {
            string url = null;
            // Both levels are checked so that a missing library at either level falls through to
            // the fallback below instead of throwing.
            if ((Listener.Singleton.Library != null) && 
                (Listener.Singleton.Library.Library != null))
            {
                // Only these three keys are mapped; any other Key, including null, leaves url
                // null.
                switch (Key)
                    {
                        case "NoHousehold":
                            url = Listener.Singleton.Library.Library.getRecommendedURL(SCILibrary.SC_URL_HELP_SEARCHING);
                            break;
                        case "FirewallNotConfigured":
                            url = Listener.Singleton.Library.Library.getRecommendedURL(SCILibrary.SC_URL_HELP_FIREWALL);
                            break;
                        case "AllHidden":
                            url = Listener.Singleton.Library.Library.getRecommendedURL(SCILibrary.SC_URL_HELP_FACTORY_RESET);
                            break;
                    }
            }
            if (String.IsNullOrEmpty(url))
            {
                url = "http://www.vendor.example";
            }
            // The parameter is a composite format string: a parameter such as "Help: {0}" gives
            // "Help: " followed by the address, and without a parameter the bare address is
            // returned.
            if (!String.IsNullOrEmpty(parameter))
            {
                return String.Format(culture, parameter, url);
            }
            else
            {
                return url;
            }
        }
        public override object ConvertBack(string value, string parameter, CultureInfo culture)
        {
            // Binding back from an address to a source value is not supported.
            throw new InvalidOperationException();
        }

        public override string ParseParameterFromString(string parameter)
        {
            return parameter;
        }
    }
}
