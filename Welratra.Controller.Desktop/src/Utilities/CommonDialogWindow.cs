/*
 * A dialog base class whose look is built in code: the constructor installs a ControlTemplate that
 * places the window's content above a right-aligned OK and Cancel pair. OnApplyTemplate finds the
 * OK button by its part name and wires it to set DialogResult to true. Cancel relies on WPF's
 * IsCancel, which closes a modal dialog with false and also answers Escape. OK's IsEnabled is
 * template-bound to OkButtonEnabled, so a subclass or a binding can block confirmation.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Base of the program's dialogs: the content a dialog sets sits above an OK and a Cancel
    /// button. OK closes with DialogResult true and can be switched off through OkButtonEnabled;
    /// Cancel and Escape close with false.
    /// </summary>
    public class CommonDialogWindow : Window
    {
        /// <summary>
        /// Names the OK button in CreateTemplate and is used to find it again in OnApplyTemplate.
        /// The two uses must match, or OK does nothing.
        /// </summary>
        private const string okButtonTemplatePartName = "PART_okButton";

        /// <summary>
        /// Defaults to true, so OK is enabled unless it is switched off.
        /// </summary>
        public static readonly DependencyProperty OkButtonEnabledProperty =
            DependencyProperty.Register("OkButtonEnabled", typeof(bool), typeof(CommonDialogWindow), new UIPropertyMetadata(true));

        public CommonDialogWindow()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Set as a local value, so it takes precedence over a Template that a style might set.
            Template = CreateTemplate();
        }

        public bool OkButtonEnabled
        {
            get { return (bool)GetValue(OkButtonEnabledProperty); }
            set { SetValue(OkButtonEnabledProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            Button okButton = GetTemplateChild(okButtonTemplatePartName) as Button;
            if (okButton != null)
            {
                // Setting DialogResult closes the window. This works only when the window was
                // opened with ShowDialog; otherwise WPF throws.
                okButton.Click += delegate { DialogResult = true; };
            }
        }

        private static ControlTemplate CreateTemplate()
        {
            FrameworkElementFactory okButton = new FrameworkElementFactory(typeof(Button), okButtonTemplatePartName);
            okButton.SetValue(ContentControl.ContentProperty, "OK");
            // IsDefault lets Enter press OK.
            okButton.SetValue(Button.IsDefaultProperty, true);
            okButton.SetValue(FrameworkElement.MinWidthProperty, 75.0);
            okButton.SetValue(FrameworkElement.MarginProperty, new Thickness(0, 0, 8, 0));
            okButton.SetValue(UIElement.IsEnabledProperty, new TemplateBindingExtension(OkButtonEnabledProperty));

            FrameworkElementFactory cancelButton = new FrameworkElementFactory(typeof(Button));
            cancelButton.SetValue(ContentControl.ContentProperty, "Cancel");
            cancelButton.SetValue(Button.IsCancelProperty, true);
            cancelButton.SetValue(FrameworkElement.MinWidthProperty, 75.0);

            FrameworkElementFactory buttons = new FrameworkElementFactory(typeof(StackPanel));
            buttons.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            buttons.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Right);
            buttons.SetValue(FrameworkElement.MarginProperty, new Thickness(0, 12, 0, 0));
            buttons.SetValue(DockPanel.DockProperty, Dock.Bottom);
            buttons.AppendChild(okButton);
            buttons.AppendChild(cancelButton);

            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(DockPanel));
            panel.SetValue(FrameworkElement.MarginProperty, new Thickness(12));
            // The buttons are added first and docked to the bottom, so the ContentPresenter, as
            // the last child, fills the remaining space under DockPanel's default last-child fill.
            panel.AppendChild(buttons);
            panel.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));

            // The AdornerDecorator gives the content an adorner layer, for example for validation
            // marks.
            FrameworkElementFactory adornerDecorator = new FrameworkElementFactory(typeof(AdornerDecorator));
            adornerDecorator.AppendChild(panel);

            FrameworkElementFactory border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            border.AppendChild(adornerDecorator);

            return new ControlTemplate(typeof(CommonDialogWindow)) { VisualTree = border };
        }
    }
}
