/*
 * Exposes seven display labels and seven selection flags, Minus3 through Plus3, for binding, and
 * forwards choices to an SCIWizard. Setting a flag to true calls wizard.selectInput with
 * SecondaryInput and the flag's index, from 0 for Minus3 up to 6 for Plus3. Setting a flag to
 * false only stores the value and notifies. The PlayingSample setter forwards Input with index 0,
 * while updatePlaying mirrors outside state back without touching the wizard. Input and
 * SecondaryInput are read at the moment a setter runs, so they must be assigned before the view
 * writes any flag.
 */
using System.Windows;

using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.SCLib.ViewModel;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    internal class WizardSubLevelComponent : WizardComponent
    {
        /// <summary>
        /// Target of every selectInput call in this class; assigned only in the constructor, so a
        /// null argument throws on the first flag or PlayingSample write.
        /// </summary>
        private SCIWizard wizard;

        public WizardSubLevelComponent(SCIWizard wizard)
        {
            this.wizard = wizard;
            this.isPlaying = false;
        }

        public SCIWizard.WizInputSelection Input { get; set; }
        /// <summary>
        /// Read by all seven flag setters; Input is used only by PlayingSample.
        /// </summary>
        public SCIWizard.WizInputSelection SecondaryInput { get; set; }

        /// <summary>
        /// The Label properties only store text and notify; they never call the wizard.
        /// </summary>
        private string label0;
        public string Label0
        {
            get { return label0; }
            set { label0 = value; OnPropertyChanged("Label0"); }
        }

        private string label1;
        public string Label1
        {
            get { return label1; }
            set { label1 = value; OnPropertyChanged("Label1"); }
        }

        private string label2;
        public string Label2
        {
            get { return label2; }
            set { label2 = value; OnPropertyChanged("Label2"); }
        }

        private string label3;
        public string Label3
        {
            get { return label3; }
            set { label3 = value; OnPropertyChanged("Label3"); }
        }

        private string label4;
        public string Label4
        {
            get { return label4; }
            set { label4 = value; OnPropertyChanged("Label4"); }
        }

        private string label5;
        public string Label5
        {
            get { return label5; }
            set { label5 = value; OnPropertyChanged("Label5"); }
        }

        private string label6;
        public string Label6
        {
            get { return label6; }
            set { label6 = value; OnPropertyChanged("Label6"); }
        }

        /// <summary>
        /// The flags are independent: setting one to true does not clear the others in this class.
        /// </summary>
        private bool minus3 = false;
        public bool Minus3
        {
            get { return minus3; }
            set 
            { 
                minus3 = value;
                OnPropertyChanged("Minus3");
                // Only a true write reaches the wizard, so unchecking, or a binding resetting the
                // flag to false, sends nothing.
                if (value == true)
                {
                    wizard.selectInput(this.SecondaryInput, 0);
                }
            }
        }

        private bool minus2 = false;
        public bool Minus2
        {
            get { return minus2; }
            set 
            { 
                minus2 = value; 
                OnPropertyChanged("Minus2");
                if (value == true)
                {
                    wizard.selectInput(this.SecondaryInput, 1);
                }
            }
        }

        private bool minus1 = false;
        public bool Minus1
        {
            get { return minus1; }
            set { 
                minus1 = value; 
                OnPropertyChanged("Minus1");
                if (value == true)
                {
                    wizard.selectInput(this.SecondaryInput, 2);
                }
            }
        }

        /// <summary>
        /// Plus0 maps to index 3, the middle of the 0 to 6 range, with the Minus flags below it and
        /// the Plus flags above.
        /// </summary>
        private bool plus0 = false;
        public bool Plus0
        {
            get { return plus0; }
            set { 
                plus0 = value; 
                OnPropertyChanged("Plus0");
                if (value == true)
                {
                    wizard.selectInput(this.SecondaryInput, 3);
                }
            }
        }

        private bool plus1 = false;
        public bool Plus1
        {
            get { return plus1; }
            set { 
                plus1 = value; 
                OnPropertyChanged("Plus1");
                if (value == true)
                {
                    wizard.selectInput(this.SecondaryInput, 4);
                }
            }
        }

        private bool plus2 = false;
        public bool Plus2
        {
            get { return plus2; }
            set { 
                plus2 = value; 
                OnPropertyChanged("Plus2");
                if (value == true)
                {
                    wizard.selectInput(this.SecondaryInput, 5);
                }
            }
        }

        private bool plus3 = false;
        public bool Plus3
        {
            get { return plus3; }
            set 
            { 
                plus3 = value;
                OnPropertyChanged("Plus3");
                if (value == true)
                {
                    wizard.selectInput(this.SecondaryInput, 6);
                }
            }
        }

        private bool isPlaying = false;
        public bool PlayingSample
        {
            get { return this.isPlaying; }
            set { 
                this.isPlaying = value; 
                // Called on both true and false writes, always with index 0, before the
                // notification goes out.
                wizard.selectInput(this.Input, 0);
                OnPropertyChanged("PlayingSample");
            }
        }

        /// <summary>
        /// Applies playback state reported from outside. It skips selectInput so the update does
        /// not loop back into the wizard, and it notifies only when the value actually changes.
        /// </summary>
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
