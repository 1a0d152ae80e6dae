using System.Windows;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// The one-field sibling of DualTextInputDialogWindow: a heading, instructions and a text box
    /// (a password box when the validator asks for one). The typed text goes to the validator,
    /// and OK is enabled only while the validator finds it valid.
    /// </summary>
    public class TextInputDialogWindow : CommonDialogWindow
    {
        private readonly TextBox resultTextBox = new TextBox();
        private readonly PasswordBox resultPasswordBox = new PasswordBox { Visibility = Visibility.Collapsed };
        private readonly StringInputWrapper inputValidator;

        public TextInputDialogWindow(string title, string instructions, string initialText, StringInputWrapper inputValidator)
        {
            Title = title;
            MinWidth = 320;
            this.inputValidator = inputValidator;

            StackPanel panel = new StackPanel();
            panel.Children.Add(new TextBlock { Text = title, FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 8) });
            panel.Children.Add(new TextBlock { Text = instructions, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 8) });
            panel.Children.Add(this.resultTextBox);
            panel.Children.Add(this.resultPasswordBox);
            Content = panel;

            if (this.inputValidator != null && this.inputValidator.IsPassword)
            {
                this.resultTextBox.Visibility = Visibility.Collapsed;
                this.resultPasswordBox.Visibility = Visibility.Visible;
            }
            this.resultTextBox.TextChanged += delegate { TextChangedTo(this.resultTextBox.Text); };
            this.resultPasswordBox.PasswordChanged += delegate { TextChangedTo(this.resultPasswordBox.Password); };

            // As in the two-field dialog, the validator is set before the text so it sees the
            // initial text; CheckResult runs once in case TextChanged does not fire.
            this.resultTextBox.Text = initialText ?? "";
            CheckResult();
        }

        /// <summary>
        /// Focuses the field when the validator lets it be edited, with the caret after the text.
        /// </summary>
        public void FocusOnTextbox()
        {
            if (this.inputValidator != null && this.inputValidator.IsEnabled)
            {
                if (this.inputValidator.IsPassword)
                {
                    this.resultPasswordBox.Focus();
                }
                else
                {
                    this.resultTextBox.Focus();
                    this.resultTextBox.Select(this.resultTextBox.Text.Length, 0);
                }
            }
        }

        private void TextChangedTo(string text)
        {
            if (this.inputValidator != null)
            {
                this.inputValidator.SetString(text);
            }
            CheckResult();
        }

        private void CheckResult()
        {
            OkButtonEnabled = (this.inputValidator != null) && this.inputValidator.IsValid;
        }
    }
}
