using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Gives a dialog's text field the library's rules for its input: whether it can be edited,
    /// whether it is a password, and whether the text typed so far is valid.
    /// </summary>
    public class StringInputWrapper
    {
        private readonly SCIStringInput input;

        public StringInputWrapper(SCIStringInput input)
        {
            this.input = input;
        }

        public bool IsEnabled
        {
            get { return !this.input.isLocked(); }
        }

        public bool IsPassword
        {
            get { return this.input.getRecommendedInputMethodType() == SCIStringInputBase.InputMethodType.INPUTMETHOD_TYPE_PASSWORD; }
        }

        public bool IsValid
        {
            get { return this.input.isValid(); }
        }

        public void SetString(string value)
        {
            this.input.setString(value);
        }
    }
}
