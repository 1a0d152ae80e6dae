namespace Welratra.Controller.Desktop.Utilities
{
    using System;
    using System.Windows;
    using System.Diagnostics.Contracts;

    /// <summary>
    /// Helper class to fetch strings from the application resource directly without
    /// having to create a name.cs or a PresentationStrings.resx file.
    /// 
    /// Example:
    /// <code>
    /// PresentationStringHelper stringHelper = new PresentationStringHelper(this);
    /// string myString = stringHelper["GroupVolumeAccessibleName"];
    /// string myStringWithArgument = String.Format(stringHelper["AutomationZonePlayerLabel"], myPlayer.Name);
    /// </code>
    /// </summary>
    public class PresentationStringHelper
    {
        /// <summary>
        /// Assigned only in the constructor. A null argument is accepted here, but every later
        /// indexer call on it then throws NullReferenceException.
        /// </summary>
        private FrameworkElement resourceFinder;

        /// <summary>
        /// This constructor creates a PresentationStringHelper instance
        /// </summary>
        /// <param name="resourceFinder">Use "This" as parameter here to search the resource asosiated to the current xmal file</param>
        public PresentationStringHelper(FrameworkElement resourceFinder)
        {
            this.resourceFinder = resourceFinder;
        }

        #region Contracts
        [ContractInvariantMethod]
        void ContractInvariants()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Indexer method that looks up a string in the resources reachable from the resource finder.
        /// This method enables direct access to the localized presentation strings so a 
        /// PresentationString.cs class does not have to be created, maintained and forwarded
        /// at each Presentation layer update. 
        /// </summary>
        /// <param name="key">The name of the string resource to look up</param>
        /// <returns>The localized string</returns>
        public string this[string key]
        {
            get
            {
                // Searches up the element tree and then the application resources. Returns null
                // both when the key is missing and when the resource is not a string. Passing that
                // null to String.Format as the format throws ArgumentNullException.
                return this.resourceFinder.TryFindResource(key) as string;
            }
        }

        #endregion
    }
}
