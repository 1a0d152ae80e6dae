/*
 * Holds the text, timeout and error flag for a message popup, and lets an action context turn off
 * popups through a shared flag.
 */
using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    public class DisplayMessagePopupAction: AbstractAction
    {
        public const string SuppressAnyMessagePopupsProperty = "WDCR_IgnoreAnyMessagePopups";
        
        public string Message { get; set; }
        public TimeSpan Timeout { get; set; }
        public bool IsError { get; set; }
        
        /// <summary>
        /// Returns false when there is no property bag; otherwise returns the stored flag.
        /// </summary>
        public bool ShouldSuppress()
        {
            var shouldSuppress = false;
            
            if (PropertyBag != null)
                shouldSuppress = PropertyBag.getBoolProp(SuppressAnyMessagePopupsProperty);
            
            return shouldSuppress;
        }
        
        /// <summary>
        /// Writes the flag into the context's property bag, so popups checked against that bag are
        /// suppressed.
        /// </summary>
        public static void SuppressAnyMessagePopupsFromThisAction(SCIActionContext actionContext)
        {
            actionContext.getPropertyBag().setBoolProp(SuppressAnyMessagePopupsProperty, true);
        }
    }
}
