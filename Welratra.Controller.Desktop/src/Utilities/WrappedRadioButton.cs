using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// A wrapper for the .NET RadioButton that massages the buttons so that
    /// they work correctly with speech utilities
    /// </summary>
    public class WrappedRadioButton : RadioButton
    {
        /// <summary>
        /// Creates automation peer for custom automation behavior.
        /// </summary>
        /// <returns>
        /// The AutomationPeer for this control
        /// </returns>
        protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
        {
                // Replaces the default radio button peer, so screen readers get the name built in
                // GetNameCore.
                return new WrappedRadioButtonAutomationPeer(this);
        }

        /// <summary>
        /// Automation Peer for the WrappedRadioButton
        /// </summary>
        private class WrappedRadioButtonAutomationPeer : RadioButtonAutomationPeer
        {
            /// <summary>
            /// Gets the owner WrappedRadioButton control
            /// </summary>
            private WrappedRadioButton OwnerControl
            {
                get
                {
                    return (WrappedRadioButton)Owner;
                }
            }

            /// <summary>
            /// Initializes a new instance of the
            /// <see cref="WrappedRadioButtonAutomationPeer" /> class.
            /// </summary>
            /// <param name="owner">
            /// The WrappedRadioButton that is associated with this peer.
            /// </param>
            public WrappedRadioButtonAutomationPeer(WrappedRadioButton owner)
                : base(owner)
            {
            }

            /// <summary>
            /// Gets the control type for the element that is associated with the UI Automation peer.
            /// </summary>
            /// <returns>
            /// Custom.
            /// </returns>
            protected override AutomationControlType GetAutomationControlTypeCore()
            {
                // Reports Custom rather than RadioButton as the control type.
                return AutomationControlType.Custom;
            }

            /// <summary>
            /// Gets the string that represents the accessible name
            /// </summary>
            /// <returns>
            /// The content formatted with the selected or unselected description resource,
            /// or the base class's name if either is missing.
            /// </returns>
            protected override string GetNameCore()
            {
                // Only string content is used. Any other content falls back to the base name.
                string contentString = ((WrappedRadioButton)Owner).Content as string;
                // IsChecked true picks the selected resource; false or null picks the unselected
                // one. A missing or non-string resource yields null.
                string accessibleComponentDescription = ((WrappedRadioButton)Owner).IsChecked == true ? ((WrappedRadioButton)Owner).TryFindResource("WrappedRadioButtonSelectedDescription") as string : ((WrappedRadioButton)Owner).TryFindResource("WrappedRadioButtonDescription") as string;
                if (accessibleComponentDescription != null && contentString != null)
                {
                        // The resource is a format string with the content as {0}. For example,
                        // "{0}, selected" with content "Kitchen" gives "Kitchen, selected". A
                        // resource with unbalanced braces throws FormatException.
                        return string.Format(accessibleComponentDescription, contentString);
                }

                    return base.GetNameCore();

            }

}
        }
}
