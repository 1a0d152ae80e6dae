using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// A custom StackPanel which sizes all of its children components to be of equal height.
    /// This is useful when various items must be sized to be the same height without explicitly specifying the height.
    /// </summary>
    public class UniformHeightComponentPanel : StackPanel
    {
        /// <summary>
        /// Every child is arranged at the height of the tallest one, stacked top to bottom at the
        /// full width.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            var allComponents = this.Children.OfType<UIElement>().ToList();

            foreach (var component in allComponents)
            {
                // Children are measured against the whole final size, so each one reports its
                // unconstrained desired height before the maximum is taken.
                component.Measure(finalSize);
            }

            // With no children the height is 0, which avoids Max throwing on an empty sequence.
            var tallestComponentHeight = allComponents.Count > 0 ? allComponents.Max(c => c.DesiredSize.Height) : 0.0;
            var componentCount = allComponents.Count;
            var componentOffset = 0.0;

            for (var i = 0; i < componentCount; i++)
            {
                var currentComponent = allComponents[i];

                // Each child's slot is tallestComponentHeight high. For example, heights 20, 35
                // and 30 give tops at 0, 35 and 70.
                currentComponent.Arrange(new Rect(0, componentOffset, finalSize.Width, tallestComponentHeight));

                componentOffset += tallestComponentHeight;
            }

            // The full final size is returned even if the stacked children overflow it.
            return finalSize;
        }
    }
}
