/*
 * View model for a music service wizard page where the user enters a nickname, with display text
 * for the page title, body, instruction and hint. The constructor seeds Nickname from the wizard's
 * nickname input. The Nickname setter normalizes the text, writes it back to that input, and asks
 * the wizard whether its inputs are valid. Each property raises a change notification only when
 * its stored value actually changes.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Welratra.SCLib.Interop;

    /// <summary>
    /// This view model handles the music service wizard's 
    /// nickname entry page.
    /// </summary>
    public class MusicServiceWizardSetNicknamePage : AbstractWizardPageItem
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")] 
        public MusicServiceWizardSetNicknamePage(SCIMusicServiceWizard wizard)
        {
            // The wizard must be stored before Nickname is assigned below, because the Nickname
            // setter reads this field.
            this.wizard = wizard;

            SCIStringInput nicknameInput = wizard.getNicknameInput();
            if (null != nicknameInput)
            {
                // Assigning through the setter always runs its body here, because the field starts
                // null and the trimmed value is never null. For example, an input holding "  Bob "
                // is stored as "Bob", "Bob" is written back to the input, and IsValid is computed.
                this.Nickname = nicknameInput.getString();
            }
        }

        public String BodyTitle
        {
            get
            {
                return this.bodyTitle;
            }
            set
            {
                // C# string inequality compares contents, so assigning equal text raises no
                // notification.
                if (this.bodyTitle != value)
                {
                    this.bodyTitle = value;
                    this.OnPropertyChanged("BodyTitle");
                }
            }
        }

        public String BodyText
        {
            get
            {
                return this.bodyText;
            }
            set
            {
                if (this.bodyText != value)
                {
                    this.bodyText = value;
                    this.OnPropertyChanged("BodyText");
                }
            }
        }

        public String NicknameInstruction
        {
            get
            {
                return this.nicknameInstruction;
            }
            set
            {
                if (this.nicknameInstruction != value)
                {
                    this.nicknameInstruction = value;
                    this.OnPropertyChanged("NicknameInstruction");
                }
            }
        }

        public string NicknameHint
        {
            get
            {
                return this.nicknameHint;
            }

            set
            {
                // A null hint is stored as an empty string, so after any assignment the getter
                // never returns null.
                if (null == value)
                {
                    value = String.Empty;
                }

                value = value.Trim();

                if (this.nicknameHint != value)
                {
                    this.nicknameHint = value;
                    this.OnPropertyChanged("NicknameHint");
                }
            }
        }

        public String Nickname
        {
            get
            {
                return this.nickname;
            }
            set
            {
                if (null == value)
                {
                    value = String.Empty;
                }

                value = value.Trim();

                if (this.nickname != value)
                {
                    this.nickname = value;

                    // The input is fetched from the wizard on every change instead of being
                    // cached, and the write is skipped if the wizard returns none.
                    SCIStringInput nicknameInput = wizard.getNicknameInput();
                    if (null != nicknameInput)
                    {
                        nicknameInput.setString(this.nickname);
                    }

                    // Validity is checked only after the input has been updated, so the wizard
                    // judges the new nickname.
                    this.IsValid = wizard.areInputsValid();

                    this.OnPropertyChanged("Nickname");
                }
            }
        }

        private String bodyTitle;
        private String bodyText;
        private String nicknameInstruction;
        private String nickname;
        private String nicknameHint;
        /// <summary>
        /// Set once in the constructor and used by the Nickname setter on every change.
        /// </summary>
        private SCIMusicServiceWizard wizard;
    }
}
