using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Attached property that selects all text in a TextBox on a triple click. The handlers are
    /// removed when the box is unloaded and attached again when it is loaded again.
    /// </summary>
    public class TextBoxHelper
    {
        public static readonly DependencyProperty TripleClickProperty = DependencyProperty.RegisterAttached("TripleClick", typeof(bool), typeof(TextBoxHelper), new PropertyMetadata(false, OnTripleClickChanged));
        public static bool GetTripleClick(DependencyObject d)
        {
            return d.SafeGetValue<bool>(TripleClickProperty);
        }

        public static void SetTripleClick(DependencyObject d, bool value)
        {
            d.SetValue(TripleClickProperty, value);
        }

        /// <summary>
        /// Unsubscribing first keeps each handler attached only once, even if the property changes
        /// repeatedly. Setting the property to false still hooks the handlers, because the new
        /// value is never checked.
        /// </summary>
        private static void OnTripleClickChanged(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            var box = d as TextBox;
            if (box != null)
            {
                box.PreviewMouseDown -= box_PreviewMouseDown;
                box.Unloaded -= box_Unloaded;

                box.PreviewMouseDown += box_PreviewMouseDown;
                box.Unloaded += box_Unloaded;
            }
        }

        static void box_Unloaded(object sender, RoutedEventArgs e)
        {
            if (sender is TextBox)
            {
                ((TextBox)sender).Unloaded -= box_Unloaded;
                ((TextBox)sender).PreviewMouseDown -= box_PreviewMouseDown;
                ((TextBox)sender).Loaded -= box_Loaded;
                ((TextBox)sender).Loaded += box_Loaded;
            }
        }

        private static void box_Loaded(object sender, RoutedEventArgs e)
        {
            var box = sender as TextBox;
            if (box != null)
            {
                box.Loaded -= box_Loaded;
                box.PreviewMouseDown -= box_PreviewMouseDown;
                box.Unloaded -= box_Unloaded;

                box.PreviewMouseDown += box_PreviewMouseDown;
                box.Unloaded += box_Unloaded;
            }
        }

        /// <summary>
        /// ClickCount counts rapid clicks from the same button. A value of 3 is the third click in
        /// a row.
        /// </summary>
        static void box_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // we are only interested in clickCount 3 (Triple Click)
            if (e.ClickCount == 3)
            {
                if (sender is TextBox)
                {
                    ((TextBox)sender).SelectAll();
                }

                //We dont want the the underline MouseDown to execute
                e.Handled = true;
            }
        }
    }
}
