/*
 * Runs the sub phase test: the user plays a sample, watches two indicators and reports whether A
 * or B sounded louder. A subscription to the calibrator's phase events lights A while the signal
 * is in phase and B while it is out of phase, but only while the sample is playing. The three
 * answer flags feed one wizard setting, B-is-louder, and only IsBLouder can set it to true. The
 * subscription is made in the constructor and dropped when the wizard stops or moves to the next
 * or previous page.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Welratra.SCLib.Interop;
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public class SoundbarWizardSubCalibratePhasePageItem : BodyTextAndTitlePageItem
    {
        SCISoundbarWizard wizard = null;
        bool isALouder;
        bool isBLouder;
        bool areSame;
        string chooseIsALouder;    
        string chooseIsBLouder;
        string chooseAreSame;
        /// <summary>
        /// Wraps the calibrator's events; null when there is no calibrator or after Unsubscribe.
        /// </summary>
        SubCalibratorEventSink eventSink;
        bool isALit;
        bool isBLit;
        bool isPlaying;

        public bool IsALouder
        {
            get
            {
                return isALouder;
            }
            set
            {
                isALouder = value;
                // Only a true value reaches the wizard, as B-is-louder false; turning A off
                // changes nothing there.
                if (value)
                {
                    wizard.setSubPhaseBIsLouder(false);
                }
                OnPropertyChanged("IsALouder");
            }
        }

        public bool IsBLouder
        {
            get
            {
                return isBLouder;
            }
            set
            {
                isBLouder = value;
                // Unlike the other two answers, both true and false are forwarded, so clearing
                // IsBLouder also sends false.
                wizard.setSubPhaseBIsLouder(value);
                OnPropertyChanged("IsBLouder");
            }
        }

        public bool AreSame
        {
            get
            {
                return areSame;
            }
            set
            {
                areSame = value;
                if (value)
                {
                    wizard.setSubPhaseBIsLouder(false);
                }
                OnPropertyChanged("AreSame");
            }
        }

        public string ChooseIsALouder
        {
            get { return chooseIsALouder; }
            set { chooseIsALouder = value; }
        }

        public string ChooseIsBLouder
        {
            get { return chooseIsBLouder; }
            set { chooseIsBLouder = value; }
        }

        public string ChooseAreSame
        {
            get { return chooseAreSame; }
            set { chooseAreSame = value; }
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public SoundbarWizardSubCalibratePhasePageItem(SCISoundbarWizard wizard)
        {
            this.wizard = wizard;
            // Comes after the wizard is stored so its setter can reach the wizard; this default
            // answer sends B-is-louder false.
            this.AreSame = true;
            isPlaying = false;

            IsALit = false;
            IsBLit = false;

            SCISubCalibrator calibrator = wizard.getSubCalibrator();
            if (calibrator != null)
            {
                // Without a calibrator no sink is created, and ToggleSoundForPhase also needs one,
                // so the indicators stay off.
                eventSink = new SubCalibratorEventSink(calibrator);
                eventSink.PhaseChanged.Event += new EventHandler<PhaseEventArgs>(PhaseChanged_Event);
            }
            IsValid = true;
        }

        public override void WizardIsStopping()
        {
            // Each wizard transition drops the subscription before the base handling runs.
            Unsubscribe();
            base.WizardIsStopping();
        }

        public override void WizardIsMovingNext()
        {
            Unsubscribe();
            base.WizardIsMovingNext();
        }

        public override void WizardIsMovingPrevious()
        {
            Unsubscribe();
            base.WizardIsMovingPrevious();
        }

        public void Unsubscribe()
        {
            if (eventSink != null)
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the handler added in the constructor.
                eventSink.PhaseChanged.Event -= new EventHandler<PhaseEventArgs>(PhaseChanged_Event);
            }
            // Clearing the sink makes any later call do nothing.
            eventSink = null;
        }

        void PhaseChanged_Event(object sender, PhaseEventArgs e)
        {
            // Events that arrive while the sample is stopped force both lights off instead of
            // showing the phase.
            if (isPlaying)
            {
                IsALit = !e.IsOutOfPhase;
                IsBLit = e.IsOutOfPhase;
            }
            else
            {
                IsALit = false;
                IsBLit = false;
            }
        }

        public bool IsALit
        {
            get { return isALit; }
            // The private setters mean only phase events and play toggling change the indicators.
            private set { isALit = value; OnPropertyChanged("IsALit"); }
        }

        public bool IsBLit
        {
            get { return isBLit; }
            private set { isBLit = value; OnPropertyChanged("IsBLit"); }
        }

        public bool PlayingSample
        {
            get { return isPlaying; }
            set
            {
                isPlaying = value;
                this.ToggleSoundForPhase();
                OnPropertyChanged("PlayingSample");
            }
        }

        private void ToggleSoundForPhase()
        {
            SCISubCalibrator calibrator = wizard.getSubCalibrator();
            if (calibrator != null)
            {
                if (isPlaying)
                {
                    calibrator.play();
                    // A lights as soon as playback starts, before the first phase event sets the
                    // pair; stopping clears both.
                    IsALit = true;
                }
                else
                {
                    calibrator.stop();
                    IsALit = false;
                    IsBLit = false;
                }
            }
        }
    }
}
