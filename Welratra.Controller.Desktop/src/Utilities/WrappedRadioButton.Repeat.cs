using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// A wrapper around a standard RadioButton control using a Custom Control Type
    /// with Name overriden to handle custom formatting for Narrator.
    /// The background contains additional info not directly related to the Radio Button.
    /// </summary>
    public class WrappedRadioButton: RadioButton
    {
        /// <summary>
        /// Supplies a peer that exposes the control to screen readers as Custom, with a formatted
        /// name.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new WrappedRadioButtonAutomationPeer(this);
        }

        private class WrappedRadioButtonAutomationPeer : RadioButtonAutomationPeer
        {
            private WrappedRadioButton OwnerControl
            {
                get { return (WrappedRadioButton) Owner; }
            }

            public WrappedRadioButtonAutomationPeer(WrappedRadioButton owner) : base(owner)
            {
            }

            protected override AutomationControlType GetAutomationControlTypeCore()
            {
                return AutomationControlType.Custom;
            }

            protected override string GetNameCore()
            {
                // The formatting applies only when Content is a string. Any other content falls
                // back to the default name.
                var contentText = OwnerControl.Content as string;

                // A null IsChecked, the indeterminate state, is treated as not selected.
                var formatString = OwnerControl.IsChecked ?? false
                    ? OwnerControl.TryFindResource("WrappedRadioButtonSelectedDescription") as string
                    : OwnerControl.TryFindResource("WrappedRadioButtonDescription") as string;

                // If the resource is missing or the content is not text, the base name is used
                // instead.
                return formatString != null && contentText != null
                    ? string.Format(formatString, contentText)
                    : base.GetNameCore();
            }
        }
    }
}
