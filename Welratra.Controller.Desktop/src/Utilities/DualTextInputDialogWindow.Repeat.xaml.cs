/*
 * A WPF dialog that asks for two strings and checks each one with its own optional
 * StringInputWrapper. A field whose wrapper reports IsPassword shows a password box in place of
 * its text box. Every edit passes the new text to that field's wrapper and then recomputes whether
 * OK is enabled. Callers can use FocusOnTextbox to put the caret in the first field whose wrapper
 * is enabled.
 */
using Welratra.Controller.Desktop.SCLib;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.Utilities
{
    public partial class DualTextInputDialogWindow : CommonDialogWindow
    {
        public DualTextInputDialogWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so the named controls exist before
        /// any of them is set here.
        /// </summary>
        public DualTextInputDialogWindow(string title, string instructions, string label1, string initialText1, StringInputWrapper inputValidator1, string label2, string initialText2, StringInputWrapper inputValidator2) : this()
        {
            Title = title;
            headingTextBlock.Text = title;
            instructionsTextBlock.Text = instructions;
            firstLabelTextBlock.Text = label1;
            InputValidator1 = inputValidator1;
            if (InputValidator1!=null && InputValidator1.IsPassword) {
                firstResultTextBox.Visibility = Visibility.Hidden;
                firstResultPasswordBox.Visibility = Visibility.Visible;
            }
            // Setting Text raises TextChanged through the handler wired up in XAML, which passes
            // the initial text to the wrapper. If the text does not change, for example an empty
            // initial value on an empty box, no event fires and the wrapper keeps whatever string
            // it already had.
            firstResultTextBox.Text = initialText1;
            secondLabelTextBlock.Text = label2;
            InputValidator2 = inputValidator2;
            if (InputValidator2 != null && InputValidator2.IsPassword) {
                secondResultTextBox.Visibility = Visibility.Hidden;
                secondResultPasswordBox.Visibility = Visibility.Visible;
            }
            secondResultTextBox.Text = initialText2;
            // This call sets the OK state even when neither Text assignment raised an event, so
            // the dialog never opens with a stale button state.
            CheckResults();
        }

        [System.Windows.Localizability(System.Windows.LocalizationCategory.Ignore)]
        public StringInputWrapper InputValidator1
        {
            get { return this.SafeGetValue<StringInputWrapper>(InputValidator1Property); }
            set { this.SetValue(InputValidator1Property, value); }
        }

        [System.Windows.Localizability(System.Windows.LocalizationCategory.Ignore)]
        public StringInputWrapper InputValidator2
        {
            get { return this.SafeGetValue<StringInputWrapper>(InputValidator2Property); }
            set { this.SetValue(InputValidator2Property, value); }
        }

        public static readonly DependencyProperty InputValidator1Property = DependencyProperty.Register("InputValidator1", typeof(StringInputWrapper), typeof(DualTextInputDialogWindow), new UIPropertyMetadata(null));
        public static readonly DependencyProperty InputValidator2Property = DependencyProperty.Register("InputValidator2", typeof(StringInputWrapper), typeof(DualTextInputDialogWindow), new UIPropertyMetadata(null));

        /// <summary>
        /// Both text boxes share this handler, and the sender decides which wrapper gets the text.
        /// With a null wrapper the text is not recorded anywhere, but CheckResults still runs.
        /// </summary>
        private void resultTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (firstResultTextBox == sender) {
                if (InputValidator1!=null) {
                    InputValidator1.SetString(firstResultTextBox.Text);
                }
            } else if (secondResultTextBox==sender) {
                if (InputValidator2 != null) {
                    InputValidator2.SetString(secondResultTextBox.Text);
                }
            }
            CheckResults();
        }

        /// <summary>
        /// This handler routes the password boxes the same way, using Password in place of Text.
        /// </summary>
        private void resultPasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (firstResultPasswordBox == sender) {
                if (InputValidator1 != null) {
                    InputValidator1.SetString(firstResultPasswordBox.Password);
                }
            } else if (secondResultPasswordBox == sender) {
                if (InputValidator2 != null) {
                    InputValidator2.SetString(secondResultPasswordBox.Password);
                }
            }
            CheckResults();
        }

        /// <summary>
        /// OK is enabled only when both wrappers exist and both are valid, so a missing wrapper on
        /// either side keeps OK disabled whatever is typed.
        /// </summary>
        private void CheckResults()
        {
            if (InputValidator1 != null && InputValidator2 != null && InputValidator1.IsValid && InputValidator2.IsValid) {
                OkButtonEnabled=true;
            } else {
                OkButtonEnabled=false;
            }
        }

        /// <summary>
        /// The first field wins if its wrapper is enabled. A zero-length selection at the end puts
        /// the caret after the existing text, so "abc" gives Select(3, 0). If neither wrapper is
        /// enabled, focus is left unchanged.
        /// </summary>
        public void FocusOnTextbox()
        {
            if (InputValidator1 != null && InputValidator1.IsEnabled) {
                if (InputValidator1.IsPassword) {
                    firstResultPasswordBox.Focus();
                } else {
                    firstResultTextBox.Focus();
                    firstResultTextBox.Select(firstResultTextBox.Text.Length, 0);
                }
            } else if (InputValidator2 != null && InputValidator2.IsEnabled) {
                if (InputValidator2.IsPassword) {
                    secondResultPasswordBox.Focus();
                } else {
                    secondResultTextBox.Focus();
                    secondResultTextBox.Select(secondResultTextBox.Text.Length, 0);
                }
            }
        }
    }
}
