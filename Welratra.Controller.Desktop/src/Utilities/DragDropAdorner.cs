using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using Welratra.Controller.Desktop.SCLib;


namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// DragDropAdorner implements the ghost images used in the drag-drop operations (i.e. the "on canvas" representation of the nascent
    /// drag-drop event).
    /// </summary>
    public class DragDropAdorner : Adorner
    {
        // the constructor assumes 3 (possibly identical) images are being supplied, even if count = 2 or 1
        public DragDropAdorner(UIElement element, ImageSource imageSource1, ImageSource imageSource2, ImageSource imageSource3, int count,
            bool showCount)
            : base(element)
        {
            this.count = count;

            // initialize the timer used to switch to the "disabled" state
            this.disableTimer = new DispatcherTimer();
            this.disableTimer.Interval = new TimeSpan(0, 0, 0, 0, k_timerDelay);
            this.disableTimer.IsEnabled = false;
            this.disableTimer.Tick += new EventHandler(disableTimer_Tick);

            container = new Grid();
            // Hit testing is turned off so the ghost under the cursor never becomes the drop
            // target.
            container.IsHitTestVisible = false;

            // define a dropshadow effect for the cards
            var shadow = new DropShadowEffect
            {
                Direction = 0,
                Color = Color.FromRgb(26, 26, 26),
                ShadowDepth = 0,
                BlurRadius = 4,
            };

            // This stays null when no root or artwork finder is present. In that case a missing
            // cover leaves its Image with no source.
            ImageSource placeHolderImageSource = null;

            if (Listener.Singleton.Root != null && Listener.Singleton.Root.ArtworkFinder != null)
            {
                // The cast throws if the adorned element is not a FrameworkElement.
                placeHolderImageSource = Listener.Singleton.Root.ArtworkFinder.FindPlaceholderImageSource((FrameworkElement)element);
            }

            if (imageSource1 == null)
            {
                imageSource1 = placeHolderImageSource;
            }
            if (imageSource2 == null)
            {
                imageSource2 = placeHolderImageSource;
            }
            if (imageSource3 == null)
            {
                imageSource3 = placeHolderImageSource;
            }

            // create back cards on down cascade (i.e. lowest in back)
            if (count > 2)
            {
                Image img = new Image();
                img.Source = imageSource3;
                img.Width = k_cardWidth;
                img.Height = k_cardHeight;

                var border = new Border();
                border.BorderBrush = new SolidColorBrush(Color.FromRgb(85, 85, 85));
                border.Background = new SolidColorBrush(Color.FromRgb(2, 27, 46));
                border.BorderThickness = new Thickness(1);
                // The rotation centre (48, 0) is the card's top-right corner, so the back cards
                // fan out from there.
                border.RenderTransform = new RotateTransform(-20, k_cardWidth, 0);
                border.Child = img;
                border.MaxWidth = k_lowerBorderWidth;
                border.MaxHeight = k_lowerBorderHeight;
                border.Effect = shadow;

                container.Children.Add(border);
            }
            if (count > 1)
            {

                Image img = new Image();
                img.Source = imageSource2;
                img.Width = k_midCardWidth;
                img.Height = k_midCardHeight;

                var border = new Border();
                border.BorderBrush = new SolidColorBrush(Color.FromRgb(85, 85, 85));
                border.Background = new SolidColorBrush(Color.FromRgb(2, 27, 46));
                border.BorderThickness = new Thickness(1);
                border.RenderTransform = new RotateTransform(-10, k_cardWidth, 0);
                border.Child = img;
                border.MaxWidth = k_midBorderWidth;
                border.MaxHeight = k_midBorderHeight;
                border.Effect = shadow;

                container.Children.Add(border);

            }

            // last (i.e. forward) card doesn't cascade
            Image img2 = new Image();
            img2.Source = imageSource1;
            img2.Width = k_cardWidth;
            img2.Height = k_cardHeight;

            var border2 = new Border();
            border2.BorderBrush = new SolidColorBrush(Color.FromRgb(85, 85, 85));
            border2.Background = new SolidColorBrush(Color.FromRgb(2, 27, 46));
            border2.BorderThickness = new Thickness(1);
            border2.Child = img2;
            border2.MaxWidth = k_lowerBorderWidth;
            border2.MaxHeight = k_lowerBorderHeight;
            border2.Effect = shadow;

            container.Children.Add(border2);

            // the count badge visual
            // NOTE: we decided to only show the count label if there are 2+ cards
            if (showCount && (count > 1))
            {
                var border3 = new Border();
                border3.MinWidth = 18;
                border3.Height = 15;
                border3.Padding = new Thickness(1, 0, 1, 0);
                border3.CornerRadius = new CornerRadius(4);
                GradientStopCollection gsc = new GradientStopCollection();
                gsc.Add(new GradientStop(Colors.White, 0));
                gsc.Add(new GradientStop(Color.FromRgb(217, 217, 217), 1));
                border3.Background = new LinearGradientBrush(gsc);
                border3.BorderThickness = new Thickness(1);
                border3.BorderBrush = new SolidColorBrush(Color.FromRgb(36, 36, 36));

                // add shadow
                var border3Effect = new DropShadowEffect();
                border3Effect.BlurRadius = 2;
                border3Effect.Color = Colors.Black;
                border3Effect.Direction = -90;
                border3Effect.ShadowDepth = 2;
                border3Effect.Opacity = 0.95;
                border3.Effect = border3Effect;

                var textBlock = new TextBlock();
                textBlock.Text = count.ToString();
                textBlock.FontSize = 12;
                textBlock.LineHeight = 14;
                textBlock.LineStackingStrategy = LineStackingStrategy.BlockLineHeight;
                textBlock.FontWeight = FontWeights.Bold;
                textBlock.HorizontalAlignment = HorizontalAlignment.Center;

                var textBlockEffect = new DropShadowEffect();
                textBlockEffect.BlurRadius = 1;
                textBlockEffect.Color = Color.FromRgb(242, 242, 242);
                textBlockEffect.Direction = 0;
                textBlockEffect.ShadowDepth = 1;
                textBlockEffect.Opacity = 1;
                textBlock.Effect = textBlockEffect;

                border3.Child = textBlock;
                border3.HorizontalAlignment = HorizontalAlignment.Center;
                border3.VerticalAlignment = VerticalAlignment.Top;
                // The left margin of 48 pushes the centred badge toward the top-right of the
                // stack.
                border3.Margin = new Thickness(48, -3, 0, 0);

                container.Children.Add(border3);

            }

            // set center of ghost image
            center = new System.Windows.Point(24, 24);
            originalElement = element;

            disabled = false;
        }

        #region Visual Stuff

        // Override the VisualChildrenCount and GetVisualChild properties to interface with 
        // the adorner's visual collection.
        protected override Visual GetVisualChild(int index) { return container; }

        protected override Size MeasureOverride(Size constraint)
        {
            container.Measure(constraint);// Desired Size is the base visual's desired size
            return container.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            container.Arrange(new Rect(finalSize));
            return finalSize;
        }
        #endregion // Visual Stuff

        #region Calculation Stuff

        public override GeneralTransform GetDesiredTransform(GeneralTransform transform)
        {
            GeneralTransformGroup result = new GeneralTransformGroup();

            result.Children.Add(base.GetDesiredTransform(transform));
            // The translation is applied after the base transform, so the ghost moves by the
            // offsets within the adorned element's coordinate space.
            result.Children.Add(new TranslateTransform(HorizontalOffset, VerticalOffset));

            return result;
        }

        public double HorizontalOffset
        {
            get { return horizontalOffset; }
            set
            {
                // The stored offset is shifted by the ghost's centre, so the 48x48 card sits
                // centred on the cursor. A value of 100 is stored as 76.
                horizontalOffset = value - center.X;
                UpdateAdorner();
            }
        }


        public double VerticalOffset
        {
            get { return verticalOffset; }
            set
            {
                verticalOffset = value - center.Y;
                UpdateAdorner();
            }
        }

        private void UpdateAdorner()
        {
            // ask the parent adorner layer to update the adorners of the original element
            AdornerLayer layer = this.Parent as AdornerLayer;

            if (layer != null && this.originalElement != null)
            {
                // Update re-runs GetDesiredTransform, which is how a changed offset moves the
                // ghost.
                layer.Update(this.originalElement);
            }
        }

        protected override int VisualChildrenCount { get { return 1; } }

        #endregion // Calculation Stuff

        // whether the ghost image shows the "ok to drop" state or the "no drop" state
        public bool Disabled
        { 
            get { return disabled; }
        }

        public void Disable()
        {
            if (this.disableTimer != null)
            {
                // The visual switch is deferred to the timer tick, but the flag is set at once.
                // Drop logic that reads Disabled sees the new state before the ghost dims.
                this.disableTimer.IsEnabled = true;
                this.disableTimer.Start();
            }

            this.disabled = true;
        }

        /// <summary>
        /// This timer delay gives us time to confirm when an operation cannot be disabled.  We should still redraw
        /// the dragadorner to be disabled if the operation has been disabled.  We wait to render the disabled states
        /// so that the "normal" high velocity dragging appears to remain the same as when it it not disabled.  This
        /// renderize disabled tends to appear about .3 seconds after the drag has slowed down or disappeared behind
        /// another window.
        /// </summary>
        private const int k_timerDelay = 300;

        private void disableTimer_Tick(object sender, EventArgs e)
        {

            // Enable may run before the tick fires. In that case the flag is false again and the
            // tick only stops the timer, leaving the enabled look in place.
            if (this.disabled)
            {
                // disabled objects are drawn with:
                //    1) decreased opacity
                //    2) a tighter rotation than the fanned look
                //    3) a desaturation effect applied
                this.container.Effect = new DesaturateEffect();
                this.container.Opacity = 0.60;
                if (this.container.Children != null)
                {
                    // The badge is the last child when present. Capping at count keeps the loop on
                    // the cards below it, because a drag of n cards adds n borders before the
                    // badge.
                    int pageDrawLimit = Math.Min(this.count, DragDropAdorner.k_layerLimit);

                    for (int i = 0; i < pageDrawLimit; ++i)
                    {
                        // Children are indexed in reverse, so i = 0 reaches the front card, which
                        // is added last among the cards. With count 3 and no badge, i = 0, 1, 2
                        // hits children 2, 1, 0 and gives angles 0, -3 and -6 degrees.
                        Border currentBorder = this.container.Children[pageDrawLimit - (i + 1)] as Border;
                        if (currentBorder != null)
                        {
                            currentBorder.RenderTransform = new RotateTransform(-3 * i, k_cardWidth, 0);
                        }
                    }
                }
                this.UpdateAdorner(); // Force update of adorner's visual
            }

            if (this.disableTimer != null)
            {
                // This is a one-shot timer. Stopping it here means one Disable call produces at
                // most one restyle.
                this.disableTimer.Stop();
                this.disableTimer.IsEnabled = false;
            }
        }
        
        public void Enable()
        {
            // stop and turn off the disable timer
            if (this.disableTimer != null)
            {
                // Stopping the timer first keeps a pending tick from dimming the ghost after it
                // has been re-enabled.
                this.disableTimer.Stop();
                this.disableTimer.IsEnabled = false;
            }

            // enabled objects are drawn as a fanned set of cards where the topmost is clearly defined
            this.container.Effect = null;
            if (this.container.Children != null)
            {
                // Math.Min with k_layerLimit keeps the index inside the three cards the
                // constructor can create, even when count is larger.
                int pageDrawLimit = Math.Min(this.count, DragDropAdorner.k_layerLimit);

                for (int i = 0; i < pageDrawLimit; ++i)
                {
                    // Same reverse walk as the disabled tick, but fanned at -10 degrees per step.
                    // With count 3 the back card ends at -20 and the middle at -10, matching the
                    // constructor.
                    Border currentBorder = this.container.Children[pageDrawLimit - (i + 1)] as Border;
                    if (currentBorder != null)
                    {
                        currentBorder.RenderTransform = new RotateTransform(-10 * i, k_cardWidth, 0);
                    }
                }
            }
            this.container.Opacity = 1.0;
            this.UpdateAdorner(); // Force update of adorner's visual

            // The flag is cleared last, after the visuals are restored.
            this.disabled = false;
        }

        private const double k_cardWidth = 48;
        private const double k_cardHeight = 48;
        private const double k_lowerBorderHeight = 50;
        private const double k_lowerBorderWidth = 50;
        private const double k_midBorderHeight = 48;
        private const double k_midBorderWidth = 48;
        private const double k_midCardHeight = 50;
        private const double k_midCardWidth = 50;

        // the underlying Grid container used to hold all the visual elements (cards and/or count label)
        private Grid container;

        // the center of the ghost image
        private System.Windows.Point center = new System.Windows.Point();

        // the original element which is now being ghosted
        private UIElement originalElement;

        // the layer limit when rendering the ghosted cards is 3
        public const int k_layerLimit = 3;

        // the number of items being dragged, displayed to the user when _more_ than 1 card is being dragged
        private int count;

        /// <summary>
        /// This DispatcherTimer is used to delay showing the appearance of a disabled drop adorner.  When the drop monitor
        /// does _not_ disable the operation, but the mouse pops off quickly (because of momentain velocity) we do not want
        /// the drop adorner to flash to the disabled state on the way but to be fully engaged.  We only deactivate the drop
        /// adorner if the mouse comes to a pause and lingers in an undroppable area for a certain period of time.
        /// </summary>
        DispatcherTimer disableTimer;

        // the adorner position values
        private double horizontalOffset;private double verticalOffset;

        // this is the drag-drop enablement state of the drop adorner; note that is separate from how the drop adorner physically appears which is effected by the disableTimer
        private bool disabled = false;

    }
}
