/*
 * Keeps the canvas's own opacity pulsing forever once it is loaded. It stays hidden for FadeDelay,
 * fades in over FadeDuration, stays fully shown for FadeDelay, then fades out over FadeDuration.
 * Both values are in milliseconds and are read only inside the Loaded handler.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    public class FadeSVGCanvas : DependencySvgCanvas
    {
        public static readonly DependencyProperty FadeDurationProperty = DependencyProperty.Register(
                "FadeDuration",
                typeof(int),
                typeof(FadeSVGCanvas),
                new UIPropertyMetadata(750));

        public int FadeDuration
        {
            get { return this.SafeGetValue<int>(FadeDurationProperty); }
            set { SetValue(FadeDurationProperty, value); }
        }

        public static readonly DependencyProperty FadeDelayProperty = DependencyProperty.Register(
                "FadeDelay",
                typeof(int),
                typeof(FadeSVGCanvas),
                new UIPropertyMetadata(350));

        public int FadeDelay
        {
            get { return this.SafeGetValue<int>(FadeDelayProperty); }
            set { SetValue(FadeDelayProperty, value); }
        }

        public FadeSVGCanvas()
            : base()
        {
            Loaded += FadeSVGCanvas_Loaded;
        }

        /// <summary>
        /// Changing FadeDuration or FadeDelay after this runs does not alter the running cycle.
        /// With default handoff, BeginAnimation replaces any animation already on Opacity, so a
        /// repeated Loaded restarts the cycle rather than stacking a second one.
        /// </summary>
        private void FadeSVGCanvas_Loaded(object sender, RoutedEventArgs e)
        {
            var timeOffset = 0;

            // With the defaults (delay 350, duration 750) the keyframes fall at 0, 350, 1100, 1450
            // and 2200 ms. The cycle lasts 2200 ms and ends at opacity 0, which matches its start.
            var startFade = timeOffset;
            var fadeIn = startFade + FadeDelay;
            var showOff = fadeIn + FadeDuration;
            var fadeOff = showOff + FadeDelay;
            var animationDuration = fadeOff + FadeDuration;

            var keyframeAnimation = new DoubleAnimationUsingKeyFrames
            {
                RepeatBehavior = RepeatBehavior.Forever,
                Duration = new Duration(TimeSpan.FromMilliseconds(animationDuration))
            };
            // Without an easing function each EasingDoubleKeyFrame interpolates linearly, so
            // opacity ramps evenly between the 0 and 1 plateaus.
            keyframeAnimation.KeyFrames.Add(new EasingDoubleKeyFrame(0, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(startFade))));
            keyframeAnimation.KeyFrames.Add(new EasingDoubleKeyFrame(0, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(fadeIn))));
            keyframeAnimation.KeyFrames.Add(new EasingDoubleKeyFrame(1, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(showOff))));
            keyframeAnimation.KeyFrames.Add(new EasingDoubleKeyFrame(1, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(fadeOff))));
            keyframeAnimation.KeyFrames.Add(new EasingDoubleKeyFrame(0, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(animationDuration))));

            BeginAnimation(FadeSVGCanvas.OpacityProperty, keyframeAnimation);
        }
    }
}
