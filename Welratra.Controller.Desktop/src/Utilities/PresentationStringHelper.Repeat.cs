/*
 * Looks up a string resource by key through the given element's resource scope. It returns null
 * when the key is not found or the resource found is not a string.
 */
using System.Windows;

namespace Welratra.Controller.Desktop.Utilities
{
    public class PresentationStringHelper
    {
        private FrameworkElement resourceFinder;

        public PresentationStringHelper(FrameworkElement resourceFinder)
        {
            this.resourceFinder = resourceFinder;
        }

        public string this[string key]
        {
            get
            {
                string retVal = null;
                retVal = resourceFinder.TryFindResource(key) as string;

                return retVal;
            }
        }
    }
}
