/*
 * A dialog that collects two strings, each tied to a StringInputWrapper that stores and validates
 * it. The constructor fills in the labels and initial text, and shows a password box instead of
 * the text box for any input whose wrapper has IsPassword set. Every edit, in a text box or a
 * password box, is copied into the matching wrapper, and then CheckResults recomputes
 * OkButtonEnabled. The OK button is enabled only while both wrappers exist and both report valid.
 * FocusOnTextbox puts keyboard focus on the first input whose wrapper is enabled.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Welratra.Controller.Desktop.SCLib;
namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Interaction logic for DualTextInputDialogWindow.xaml
    /// </summary>
    public partial class DualTextInputDialogWindow : CommonDialogWindow
    {
        #region Constructors
        public DualTextInputDialogWindow()
        {
            InitializeComponent();
        }
        public DualTextInputDialogWindow(string title, string instructions, string label1, string initialText1, StringInputWrapper inputValidator1,
                                         string label2, string initialText2, StringInputWrapper inputValidator2)
            : this()
        {
            // The same title string sets both the window caption and the heading shown inside the
            // dialog.
            Title = title;
            headingTextBlock.Text = title;
            instructionsTextBlock.Text = instructions;

            firstLabelTextBlock.Text = label1;
            InputValidator1 = inputValidator1;
            // With a null wrapper the plain text box stays visible and no validation is possible,
            // so OK can never be enabled.
            if (InputValidator1 != null && InputValidator1.IsPassword)
            {
                firstResultTextBox.Visibility = Visibility.Hidden;
                firstResultPasswordBox.Visibility = Visibility.Visible;
            }
            firstResultTextBox.Text = initialText1;

            secondLabelTextBlock.Text = label2;
            InputValidator2 = inputValidator2;
            if (InputValidator2 != null && InputValidator2.IsPassword)
            {
                secondResultTextBox.Visibility = Visibility.Hidden;
                secondResultPasswordBox.Visibility = Visibility.Visible;
            }
            secondResultTextBox.Text = initialText2;

            // Sets the OK button state from the values the wrappers hold before any edit, so OK is
            // not left enabled while an input is invalid.
            CheckResults();
        }
        #endregion
        #region event handlers
        /// <summary>
        /// This one handler serves both text boxes and tells them apart by the sender reference.
        /// When an input has no wrapper, its text is not stored, but the check still runs.
        /// </summary>
        private void resultTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (Object.ReferenceEquals(firstResultTextBox, sender))
            {
                if (InputValidator1 != null)
                {
                    InputValidator1.SetString(firstResultTextBox.Text);
                }
            }
            else if (Object.ReferenceEquals(secondResultTextBox, sender))
            {
                if (InputValidator2 != null)
                {
                    InputValidator2.SetString(secondResultTextBox.Text);
                }
            }
            CheckResults();
        }
        /// <summary>
        /// Password counterpart of resultTextBox_TextChanged, reading the Password property instead
        /// of Text.
        /// </summary>
        private void resultPasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (Object.ReferenceEquals(firstResultPasswordBox, sender))
            {
                if (InputValidator1 != null)
                {
                    InputValidator1.SetString(firstResultPasswordBox.Password);
                }
            }
            else if (Object.ReferenceEquals(secondResultPasswordBox, sender))
            {
                if (InputValidator2 != null)
                {
                    InputValidator2.SetString(secondResultPasswordBox.Password);
                }
            }
            CheckResults();
        }
        #endregion
        #region methods
        /// <summary>
        /// Both validators are required. For example, if InputValidator2 is null, OK stays disabled
        /// even when the first input is valid.
        /// </summary>
        private void CheckResults()
        {
            if (InputValidator1 != null && InputValidator2 != null && InputValidator1.IsValid && InputValidator2.IsValid)
            {
                OkButtonEnabled = true;
            }
            else
            {
                OkButtonEnabled = false;
            }
        }
        /// <summary>
        /// The first input takes priority. If neither wrapper is enabled, or both are null, focus
        /// does not move.
        /// </summary>
        public void FocusOnTextbox()
        {
            // give focus to the input that's enabled
            if (InputValidator1 != null && InputValidator1.IsEnabled)
            {
                if (InputValidator1.IsPassword)
                {
                    firstResultPasswordBox.Focus();
                }
                else
                {
                    firstResultTextBox.Focus();
                    // Places the caret after the last character without selecting anything. For
                    // the text "abc", that is index 3 with a selection length of 0.
                    firstResultTextBox.Select(firstResultTextBox.Text.Length, 0);
                }
            }
            else if (InputValidator2 != null && InputValidator2.IsEnabled)
            {
                if (InputValidator2.IsPassword)
                {
                    secondResultPasswordBox.Focus();
                }
                else
                {
                    secondResultTextBox.Focus();
                    secondResultTextBox.Select(secondResultTextBox.Text.Length, 0);
                }
            }
        }
        #endregion
        #region Dependency properties
        /// <summary>
        /// Registered as a dependency property with a null default. A dialog built with the
        /// parameterless constructor therefore starts with both validators null and OK disabled.
        /// </summary>
        public static readonly DependencyProperty InputValidator1Property =
            DependencyProperty.Register("InputValidator1", typeof(StringInputWrapper), typeof(DualTextInputDialogWindow), new UIPropertyMetadata(null));
        [Localizability(LocalizationCategory.Ignore)]
        public StringInputWrapper InputValidator1
        {
            get
            {
                return this.SafeGetValue<StringInputWrapper>(InputValidator1Property);
            }
            set
            {
                SetValue(InputValidator1Property, value);
            }
        }
        /// <summary>
        /// Same registration as InputValidator1Property, for the second input.
        /// </summary>
        public static readonly DependencyProperty InputValidator2Property =
            DependencyProperty.Register("InputValidator2", typeof(StringInputWrapper), typeof(DualTextInputDialogWindow), new UIPropertyMetadata(null));
        [Localizability(LocalizationCategory.Ignore)]
        public StringInputWrapper InputValidator2
        {
            get
            {
                return this.SafeGetValue<StringInputWrapper>(InputValidator2Property);
            }
            set
            {
                SetValue(InputValidator2Property, value);
            }
        }
        #endregion
    }
}
