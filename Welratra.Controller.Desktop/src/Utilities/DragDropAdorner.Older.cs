/*
 * Builds a drag ghost: an adorner that draws a small fanned stack of up to three artwork cards,
 * plus an optional item-count badge, inside one Grid that ignores hit testing and is its only
 * visual child. Callers move it by setting HorizontalOffset and VerticalOffset. These store the
 * position minus the card center and ask the parent AdornerLayer to query GetDesiredTransform
 * again. Disable marks the adorner undroppable at once but restyles it only when a 300 ms timer
 * ticks. Enable cancels that timer and restores the normal fan straight away.
 */
using System;
using System.Linq;

using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media.Effects;

using Welratra.Controller.Desktop.SCLib;

namespace Welratra.Controller.Desktop.Utilities {
    //DragDropAdorner 
    public class DragDropAdorner : Adorner {
        /* Invariants
        
        container != null
        originalElement != null
        */
    
        Grid container;
        /// <summary>
        /// Element being decorated; UpdateAdorner passes it to AdornerLayer.Update so the layer
        /// recomputes this adorner's transform.
        /// </summary>
        UIElement originalElement;
        
        /// <summary>
        /// Half of the 48-unit card; subtracted from incoming offsets so the card's middle, not its
        /// top-left corner, lands on the requested point.
        /// </summary>
        Point center;
        /// <summary>
        /// Number of dragged items; decides which cards and whether the badge are built, and bounds
        /// the restyling loops through Math.Min(count, 3).
        /// </summary>
        int count;

        /// <summary>
        /// Held already shifted by center, so each getter returns the value last set minus 24.
        /// </summary>
        private double horizontalOffset, verticalOffset;

        DispatcherTimer disableTimer;
        /// <summary>
        /// Flips immediately in Disable and Enable; only the look waits for the timer.
        /// </summary>
        bool disabled;

        public DragDropAdorner( UIElement element, ImageSource imageSource1, ImageSource imageSource2, ImageSource imageSource3, int count, bool showCount )
            : base( element ) 
        {
            this.count = count;

            disableTimer = new DispatcherTimer();
            disableTimer.Interval = new TimeSpan( 0, 0, 0, 0, 300 );
            disableTimer.IsEnabled = false;
            // Used as a one-shot delay: the tick handler stops the timer after its first tick.
            disableTimer.Tick += new EventHandler( disableTimer_Tick );
            
            container = new Grid();
            container.IsHitTestVisible = false;
            DropShadowEffect dse = new DropShadowEffect();
            dse.Direction = 0;
            dse.Color = System.Windows.Media.Color.FromRgb( 26, 26, 26 );
            dse.ShadowDepth = 0;
            dse.BlurRadius = 4;

            // Stays null when there is no root or no artwork finder, and then null image sources
            // stay null.
            ImageSource ph = null;

            if (Listener.Singleton.Root != null && Listener.Singleton.Root.ArtworkFinder != null)
            {
                // The hard cast needs element to be a FrameworkElement whenever this line runs, or
                // it throws InvalidCastException.
                ph = Listener.Singleton.Root.ArtworkFinder.FindPlaceholderImageSource((FrameworkElement)element);
            }

            if (imageSource1 == null) { imageSource1 = ph; }
            if (imageSource2 == null) { imageSource2 = ph; }
            if (imageSource3 == null) { imageSource3 = ph; }

            // Cards are added back to front and the Grid draws later children on top, so the child
            // order is back card, middle card, top card, badge; the index arithmetic in
            // disableTimer_Tick and Enable relies on this order.
            if( count > 2 ) {
                Image backCover = new Image();
                backCover.Source = imageSource3;
                backCover.Width = 48;
                backCover.Height = 48;
                Border borderPanelBack = new Border();
                borderPanelBack.BorderBrush = new SolidColorBrush( Color.FromRgb( 85, 85, 85 ) );
                borderPanelBack.Background = new SolidColorBrush( Color.FromRgb( 2, 27, 46 ) );
                borderPanelBack.BorderThickness = new Thickness( 1 );
                // Turns the card about the point (48, 0), its top-right corner, which fans the
                // stack out from that corner.
                borderPanelBack.RenderTransform = new RotateTransform( -20, 48.0, 0.0 );
                borderPanelBack.Child = backCover;
                borderPanelBack.MaxWidth = 50;
                borderPanelBack.MaxHeight = 50;
                // All cards share this one effect instance.
                borderPanelBack.Effect = dse;
                container.Children.Add( borderPanelBack );
            }

            if( count > 1 ) {
                Image middleCover = new Image();
                middleCover.Source = imageSource2;
                middleCover.Width = 50;
                middleCover.Height = 50;
                Border borderPanelMiddle = new Border();
                borderPanelMiddle.BorderBrush = new SolidColorBrush( Color.FromRgb( 85, 85, 85 ) );
                borderPanelMiddle.Background = new SolidColorBrush( Color.FromRgb( 2, 27, 46 ) );
                borderPanelMiddle.BorderThickness = new Thickness( 1 );
                borderPanelMiddle.RenderTransform = new RotateTransform( -10, 48.0, 0.0 );
                borderPanelMiddle.Child = middleCover;
                borderPanelMiddle.MaxWidth = 48;
                borderPanelMiddle.MaxHeight = 48;
                borderPanelMiddle.Effect = dse;
                container.Children.Add( borderPanelMiddle );
            }

            Image cover = new Image();
            cover.Source = imageSource1;
            cover.Width = 48;
            cover.Height = 48;
            Border borderPanelTop = new Border();
            borderPanelTop.BorderBrush = new SolidColorBrush( Color.FromRgb( 85, 85, 85 ) );
            borderPanelTop.Background = new SolidColorBrush( Color.FromRgb( 2, 27, 46 ) );
            borderPanelTop.BorderThickness = new Thickness( 1 );
            borderPanelTop.Child = cover;
            borderPanelTop.MaxWidth = 50;
            borderPanelTop.MaxHeight = 50;
            borderPanelTop.Effect = dse;
            container.Children.Add( borderPanelTop );

            // Only shown for two or more items; as the last child it sits above the cards and past
            // the range the restyling loops visit.
            if( showCount && count > 1 ) {
                Border countBorder = new Border();
                countBorder.MinWidth = 18;
                countBorder.Height = 15;
                countBorder.Padding = new Thickness( 1, 0, 1, 0 );
                countBorder.CornerRadius = new CornerRadius( 4 );

                GradientStopCollection gcs = new GradientStopCollection();
                gcs.Add( new GradientStop( Colors.White, 0 ) );
                gcs.Add( new GradientStop( Color.FromRgb( 217, 217, 217 ), 1 ) );
                countBorder.Background = new LinearGradientBrush( gcs );

                countBorder.BorderThickness = new Thickness( 1 );
                countBorder.BorderBrush = new SolidColorBrush( Color.FromRgb( 36, 36, 36 ) );

                DropShadowEffect textBackAndBorderDropShadowEffect = new DropShadowEffect();
                textBackAndBorderDropShadowEffect.BlurRadius = 2;
                textBackAndBorderDropShadowEffect.Color = Colors.Black;
                textBackAndBorderDropShadowEffect.Direction = -90;
                textBackAndBorderDropShadowEffect.ShadowDepth = 2;
                textBackAndBorderDropShadowEffect.Opacity = 0.95;
                countBorder.Effect = textBackAndBorderDropShadowEffect;

                TextBlock tb = new TextBlock();
                tb.Text = count.ToString();
                tb.FontSize = 12;
                tb.LineHeight = 14;
                tb.LineStackingStrategy = LineStackingStrategy.BlockLineHeight;
                tb.FontWeight = FontWeights.Bold;
                tb.HorizontalAlignment = HorizontalAlignment.Center;

                DropShadowEffect textDropShadowEffect = new DropShadowEffect();
                textDropShadowEffect.BlurRadius = 1;
                textDropShadowEffect.Color = Color.FromRgb( 242, 242, 242 );
                textDropShadowEffect.Direction = 0;
                textDropShadowEffect.ShadowDepth = 1;
                textDropShadowEffect.Opacity = 1;
                tb.Effect = textDropShadowEffect;

                countBorder.Child = tb;
                countBorder.HorizontalAlignment = HorizontalAlignment.Center;
                countBorder.VerticalAlignment = VerticalAlignment.Top;
                countBorder.Margin = new Thickness( 48, -3, 0, 0 );
                container.Children.Add( countBorder );

            }

            center = new Point( 24, 24 );
            originalElement = element;
            disabled = false;
        }

        private void ContractInvariants() 
        {
        }

        /// <summary>
        /// The index is ignored because VisualChildrenCount is always 1.
        /// </summary>
        protected override Visual GetVisualChild( int index ) { return container; }
        
        protected override Size MeasureOverride( Size constraint ) {
            container.Measure( constraint );
            return container.DesiredSize;
        }

        protected override Size ArrangeOverride( Size finalSize ) {
            container.Arrange( new Rect( finalSize ) );
            return finalSize;
        }

        public override GeneralTransform GetDesiredTransform( GeneralTransform transform ) {
            // Applies the layer's own transform first, then shifts by the stored offsets, which is
            // how setting the offsets moves the ghost.
            return new GeneralTransformGroup() {
                Children = { 
                    base.GetDesiredTransform( transform ),
                    new TranslateTransform( this.HorizontalOffset, this.VerticalOffset ) } };
        }

        public double HorizontalOffset {
            get { return this.horizontalOffset; }
            set {
                // Example: setting 100 stores 76, so reading the property and assigning it back
                // moves the ghost another 24 left.
                this.horizontalOffset = value - this.center.X;
                UpdateAdorner();
            }
        }

        public double VerticalOffset {
            get { return this.verticalOffset; }
            set {
                this.verticalOffset = value - this.center.Y;
                UpdateAdorner();
            }
        }

        private void UpdateAdorner() 
        {
            AdornerLayer parent = this.Parent as AdornerLayer;
            // Nothing happens until the adorner has been added to an AdornerLayer.
            if( parent != null && originalElement != null ) {
                parent.Update( originalElement );
            }
        }
        
        protected override int VisualChildrenCount { get { return 1; } }

        public bool Disabled {
            get { return disabled; }
        }

        /// <summary>
        /// The flag is set immediately so Disabled reports the new state, while the grey-out waits
        /// for the timer.
        /// </summary>
        public void Disable() {
            if( disableTimer != null ) {
                disableTimer.IsEnabled = true;
                disableTimer.Start();
            }
            disabled = true;
        }

        void disableTimer_Tick( object sender, EventArgs e ) {
            // Skips the restyle if the adorner is no longer disabled when the tick arrives.
            if( disabled ) {
                container.Effect = new DesaturateEffect();
                container.Opacity = 0.6;
                if( container.Children != null ) {
                    int max = Math.Min( this.count, 3 );
                    for( int i = 0; i < max; i++ ) {
                        // Walks from the top card downward. For count 3, i = 0 gets child 2 (top),
                        // i = 1 child 1 (middle), i = 2 child 0 (back). For count 2 it visits the
                        // top and middle cards, and for count 1 only the top card.
                        Border b = container.Children[ max - ( i + 1 ) ] as Border;
                        if( b != null ) {
                            // Tightens the fan to 0, -3 and -6 degrees from top to back.
                            b.RenderTransform = new RotateTransform( -3 * i, 48.0, 0.0 );
                        }
                    }
                }
                UpdateAdorner();
            }
            if( disableTimer != null ) {
                disableTimer.Stop();
                disableTimer.IsEnabled = false;
            }
        }

        public void Enable() {
            if( disableTimer != null ) {
                // Cancels a pending tick so the delayed disabled look cannot appear after
                // enabling.
                disableTimer.Stop();
                disableTimer.IsEnabled = false;
            }
            container.Effect = null;
            if( container.Children != null ) {
                int max = Math.Min( this.count, 3 );
                for( int i = 0; i < max; i++ ) {
                    Border b = container.Children[ max - ( i + 1 ) ] as Border;
                    if( b != null ) {
                        // Restores 0, -10 and -20 degrees from top to back, matching the angles
                        // the constructor set.
                        b.RenderTransform = new RotateTransform( -10 * i, 48.0, 0.0 );
                    }
                }
            }
            container.Opacity = 1;
            UpdateAdorner();
            disabled = false;
        }

    }
}
