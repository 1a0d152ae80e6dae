/*
 * Pushes Text to its binding source and raises TextReallyChanged on each change, but waits while a
 * text composition is underway. A composition start sets a flag that makes TextChanged skip the
 * update, and OnTextInput clears it and updates once. Other changes update straight from
 * TextChanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Welratra.Controller.Desktop.Browse {
    public class UpdateOnTextInputTextBox : TextBox {

        #region Fields
        /// <summary>
        /// True from a composition start until OnTextInput runs.
        /// </summary>
        bool textInputIsHappening;
        #endregion Fields

        #region Constructors
        public UpdateOnTextInputTextBox() {
            TextCompositionManager.AddTextInputStartHandler(this, OnTextInputStart);
        }
        #endregion Constructors

        #region Methods
        void OnTextInputStart(object sender, TextCompositionEventArgs e) {
            textInputIsHappening = true;
        }

        protected override void OnTextInput(TextCompositionEventArgs e) {
            base.OnTextInput(e);
            // Cleared after the base call, so the TextChanged raised while the base call inserts
            // text is skipped and the update runs once, here.
            textInputIsHappening = false;
            UpdateTextBinding();
        }

        protected override void OnTextChanged(System.Windows.Controls.TextChangedEventArgs e) {
            base.OnTextChanged(e);
            if (!textInputIsHappening) {
                UpdateTextBinding();
            }
        }

        /// <summary>
        /// A missing binding skips only the source update; the event still fires.
        /// </summary>
        void UpdateTextBinding() {
            var be = GetBindingExpression(TextProperty);
            if (be != null)
                be.UpdateSource();
            OnTextReallyChanged();
        }

        public event EventHandler TextReallyChanged;
        protected virtual void OnTextReallyChanged() {
            if (TextReallyChanged != null) {
                TextReallyChanged(this, EventArgs.Empty);
            }
        }
        #endregion Methods
    }
}
