/*
 * Records whether the TV's built-in speakers have been turned off. SpeakersDisabled and
 * SpeakersNotDisabled are opposites over one field; either setter passes the disabled value to the
 * wizard and refreshes both names, so paired options stay consistent. The constructor starts on
 * disabled, which sends true to the wizard at creation.
 */
using System.Diagnostics.CodeAnalysis;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public class SoundbarWizardSpeakerCheckPageItem : BodyTextAndTitlePageItem
    {
        SCISoundbarWizard wizard = null;
        bool speakersDisabled;
        string chooseSpeakersDisabled;
        string chooseSpeakersNotDisabled;

        public bool SpeakersDisabled
        {
            get
            {
                return speakersDisabled;
            }
            set
            {
                speakersDisabled = value;
                wizard.setTVBuiltInDisabled(value);
                OnPropertyChanged("SpeakersDisabled");
                OnPropertyChanged("SpeakersNotDisabled");
            }
        }

        public bool SpeakersNotDisabled
        {
            get
            {
                return !speakersDisabled;
            }
            set
            {
                speakersDisabled = !value;
                // Negated so the wizard receives the disabled meaning: SpeakersNotDisabled = true
                // sends false.
                wizard.setTVBuiltInDisabled(!value);
                OnPropertyChanged("SpeakersDisabled");
                OnPropertyChanged("SpeakersNotDisabled");
            }
        }

        public string ChooseSpeakersDisabled
        {
            get { return chooseSpeakersDisabled; }
            // The label setters raise no change event, so a bound view shows only the value
            // present when it reads them.
            set { chooseSpeakersDisabled = value; }
        }

        public string ChooseSpeakersNotDisabled
        {
            get { return chooseSpeakersNotDisabled; }
            set { chooseSpeakersNotDisabled = value; }
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public SoundbarWizardSpeakerCheckPageItem(SCISoundbarWizard wizard)
        {
            // Stored before SpeakersDisabled is set, because that setter calls the wizard.
            this.wizard = wizard;
            IsValid = true;
            SpeakersDisabled = true;
        }
    }
}
