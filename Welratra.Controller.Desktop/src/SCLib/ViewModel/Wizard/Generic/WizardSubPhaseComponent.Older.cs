/*
 * Exposes an ImageKey string and a PlayingSample flag for binding. Writing PlayingSample, true or
 * false, calls wizard.selectInput with Input and index 0. updatePlaying mirrors outside playback
 * state, notifying only on change and without calling the wizard.
 */
using System.Windows;

using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.SCLib.ViewModel;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    internal class WizardSubPhaseComponent : WizardComponent
    {
        private SCIWizard wizard;

        public WizardSubPhaseComponent(SCIWizard wizard)
        {
            this.wizard = wizard;
            this.isPlaying = false;
        }

        public SCIWizard.WizInputSelection Input { get; set; }

        private string imageKey;
        public string ImageKey
        {
            get { return imageKey; }
            set { imageKey = value; OnPropertyChanged("ImageKey"); }
        }

        private bool isPlaying = false;
        public bool PlayingSample
        {
            get { return this.isPlaying; }
            set
            {
                this.isPlaying = value;
                // Input must be assigned before the view writes PlayingSample, since it is read
                // here at set time.
                wizard.selectInput(this.Input, 0);
                OnPropertyChanged("PlayingSample");
            }
        }

        public void updatePlaying(bool playing)
        {
            if (playing != this.isPlaying)
            {
                this.isPlaying = playing;
                OnPropertyChanged("PlayingSample");
            }
        }
    }
}
