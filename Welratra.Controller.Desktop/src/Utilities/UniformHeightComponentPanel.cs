using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// A simple layout popuulator for Uniform Height Component Panel
    /// </summary>
    /// <remarks>
    /// Microsoft provides plenty of layout controls, but most try to be
    /// all things to all people.
    /// 
    /// This doesn't support alignment or spacing or many of the properties common
    /// to many layout controls. This only does one thing: Equal sized folders!
    /// </remarks>
    public class UniformHeightComponentPanel : StackPanel
    {
        /// <summary>
        /// The parameter is the available size. Every child is measured against it, and the desired
        /// height is the tallest child times the count: 3 children with a tallest of 40 need 120.
        /// The returned width is the available width, so the panel needs a finite width.
        /// </summary>
        protected override Size MeasureOverride(Size finalSize)
        {
            List<UIElement> childrenList = Children.OfType<UIElement>().ToList();
            foreach (UIElement child in childrenList)
            {
                child.Measure(finalSize);
            }

            double maxHeight = childrenList.Count == 0 ? 0 : childrenList.Max(c => c.DesiredSize.Height);
            return new Size(finalSize.Width, maxHeight * childrenList.Count);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Uses the DesiredSize from the last measure pass. Every child gets the full width and
            // the same height, stacked top to bottom whatever the Orientation.
            List<UIElement> childrenList = Children.OfType<UIElement>().ToList();
            double maxHeight = childrenList.Count == 0 ? 0 : childrenList.Max(c => c.DesiredSize.Height);
            int childrenCount = childrenList.Count;
            double accumulatedItemTop = 0;
            for (int i = 0; i < childrenCount; i++)
            {
                childrenList[i].Arrange(new Rect(0, accumulatedItemTop, finalSize.Width, maxHeight));
                accumulatedItemTop += maxHeight;
            }

            return finalSize;
        }
    }
}
