/*
 * Holds the display settings of one text block in a wizard body, for a WPF view. Each setter
 * raises PropertyChanged only when the value actually changes. The integer TextColor is the
 * exception: it always builds a new brush. Setting Text also fills the accessibility string while
 * no override has been given.
 */
using System.Windows; //FontWeight
using System.Windows.Media;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    public class WizardBodyTextComponent : WizardComponent
    {
        public WizardBodyTextComponent()
        {
            IsTabStop = true;
        }

        string text;
        public string Text
        {
            get { return this.text; }
            set
            {
                // Setting the same string again does nothing. Otherwise the override is copied
                // only while it is null or empty, so after the first non-empty text it keeps that
                // text when Text changes later.
                if (this.text != value)
                {
                    this.text = value;
                    OnPropertyChanged("Text");

                    // Retain override text, but if not set, update it here.
                    if (string.IsNullOrEmpty(AccessibilityStringOverride))
                        AccessibilityStringOverride = value;
                }
            }
        }

        bool detectLinks;
        public bool DetectLinks
        {
            get { return this.detectLinks; }
            set
            {
                if (this.detectLinks != value)
                {
                    this.detectLinks = value;
                    OnPropertyChanged("DetectLinks");
                }
            }
        }

        string styleModifier = "";
        /// <summary>
        /// Controls which resource for style gets loaded by the WizardBodyTextView.  Recognized
        /// values are "Header," "Description" and "Error"
        /// </summary>
        public string StyleModifier
        {
            get { return this.styleModifier; }
            set
            {
                if (this.styleModifier != value)
                {
                    this.styleModifier = value;
                    OnPropertyChanged("StyleModifier");
                }
            }
        }

        FontWeight fontWeight = FontWeights.Normal;
        public FontWeight FontWeight
        {
            get { return this.fontWeight; }
            set
            {
                if (this.fontWeight != value)
                {
                    this.fontWeight = value;
                    OnPropertyChanged("FontWeight");
                }
            }
        }

        FontStyle fontStyle = FontStyles.Normal;
        public FontStyle FontStyle
        {
            get { return this.fontStyle; }
            set
            {
                if (this.fontStyle != value)
                {
                    this.fontStyle = value;
                    OnPropertyChanged("FontStyle");
                }
            }
        }

        /// <summary>
        /// If never set, this holds the enum's zero value, TextAlignment.Left.
        /// </summary>
        TextAlignment textAlignment;
        public TextAlignment TextAlignment
        {
            get { return this.textAlignment; }
            set
            {
                if (this.textAlignment != value)
                {
                    this.textAlignment = value;
                    OnPropertyChanged("TextAlignment");
                }
            }
        }

        /// <summary>
        /// Value is normalized into a proper Brush
        /// </summary>
        int textColor;
        public int TextColor
        {
            get { return textColor; }
            set
            {
                // The int is read as ARGB with alpha in the top byte: 0xFF0000FF gives opaque
                // blue, while 0x0000FF gives alpha 0 and is fully transparent.
                textColor = value;
                System.Drawing.Color mediaColor = System.Drawing.Color.FromArgb(textColor);
                // Each set creates a new brush, which never equals the old reference.
                // TextColorBrush therefore always raises PropertyChanged, while TextColor itself
                // raises none.
                TextColorBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                                                        mediaColor.A,
                                                        mediaColor.R,
                                                        mediaColor.G,
                                                        mediaColor.B));
            }
        }

        Brush textColorBrush;
        public Brush TextColorBrush
        {
            get { return textColorBrush; }
            set
            {
                // Brushes are compared by reference, so a new brush that looks the same still
                // counts as a change.
                if (textColorBrush != value)
                {
                    textColorBrush = value;
                    OnPropertyChanged("TextColorBrush");
                }
            }
        }
    }
}
