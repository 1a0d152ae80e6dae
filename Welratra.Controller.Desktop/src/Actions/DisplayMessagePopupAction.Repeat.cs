using System;
using System.Windows;
using System.Windows.Threading;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// Displays a message popup window.
    /// Once this message popup has been called, the Completed property from AbstractAction will be fired.
    /// </summary>
    public class DisplayMessagePopupAction : AbstractAction
    {
        /// <summary>
        /// Shared bag key; it is set through an action context and read back from this action's
        /// property bag.
        /// </summary>
        public const string SuppressAnyMessagePopupsProperty = "WDCR_IgnoreAnyMessagePopups";

        public string Message { get; set; }
        public TimeSpan Timeout { get; set; }
        public bool IsError { get; set; }
        /// <summary>
        /// Returns false when there is no property bag, so the popup is then always shown.
        /// </summary>
        public bool ShouldSuppress()
        {
            bool suppress = false;
            if (PropertyBag != null)
            {
                suppress = PropertyBag.getBoolProp(SuppressAnyMessagePopupsProperty);
            }
            return suppress;
        }

        /// <summary>
        /// Marks the context's property bag so every popup that reads that bag is suppressed;
        /// actionContext must not be null.
        /// </summary>
        public static void SuppressAnyMessagePopupsFromThisAction(SCIActionContext actionContext)
        {
            SCIPropertyBag propertyBag = actionContext.getPropertyBag();
            propertyBag.setBoolProp(SuppressAnyMessagePopupsProperty, true);
        }
    }
}
