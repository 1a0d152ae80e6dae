/*
 * Makes a canvas fade its own opacity in and out forever once it is loaded. It stays hidden for
 * FadeDelay, fades in over FadeDuration, stays visible for FadeDelay again, fades out over
 * FadeDuration, and then repeats. Both timings are dependency properties, and they are read only
 * when the Loaded handler runs.
 */
using System;
using Welratra.Controller.Desktop.Utilities;
using System.Windows;
using System.Windows.Media.Animation;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    public class FadeSVGCanvas : DependencySvgCanvas
    {
        /// <summary>
        /// Both values are in milliseconds, because the Loaded handler passes them to
        /// TimeSpan.FromMilliseconds.
        /// </summary>
        public static readonly DependencyProperty FadeDurationProperty = DependencyProperty.Register("FadeDuration", typeof(int), typeof(FadeSVGCanvas), new UIPropertyMetadata(750));
        public static readonly DependencyProperty FadeDelayProperty = DependencyProperty.Register("FadeDelay", typeof(int), typeof(FadeSVGCanvas), new UIPropertyMetadata(350));

        public int FadeDuration
        {
            get { return this.SafeGetValue<int>(FadeDurationProperty); }
            set { this.SetValue(FadeDurationProperty, value); }
        }
        public int FadeDelay
        {
            get { return this.SafeGetValue<int>(FadeDelayProperty); }
            set { this.SetValue(FadeDelayProperty, value); }
        }

        public FadeSVGCanvas()
        {
            this.Loaded += new RoutedEventHandler(FadeSVGCanvas_Loaded);
        }

        void FadeSVGCanvas_Loaded(object sender, RoutedEventArgs e)
        {
            int start = 0;
            // With the defaults the keyframes fall at 0, 350, 1100, 1450 and 2200 ms, so one full
            // cycle lasts 2200 ms.
            int mid1 = start + FadeDelay;
            int mid2 = mid1 + FadeDuration;
            int mid3 = mid2 + FadeDelay;
            int end = mid3 + FadeDuration;

            DoubleAnimationUsingKeyFrames anim = new DoubleAnimationUsingKeyFrames();
            anim.RepeatBehavior = RepeatBehavior.Forever;
            anim.Duration = new Duration(TimeSpan.FromMilliseconds(end));
            // These keyframes set no easing function, so the opacity changes linearly between
            // them.
            anim.KeyFrames.Add(new EasingDoubleKeyFrame()
            {
                KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(start)),
                Value = 0,
            });
            anim.KeyFrames.Add(new EasingDoubleKeyFrame()
            {
                KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(mid1)),
                Value = 0,
            });
            anim.KeyFrames.Add(new EasingDoubleKeyFrame()
            {
                KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(mid2)),
                Value = 1,
            });
            anim.KeyFrames.Add(new EasingDoubleKeyFrame()
            {
                KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(mid3)),
                Value = 1,
            });
            // The cycle ends at 0, the same value it starts with, so each repeat begins with no
            // jump.
            anim.KeyFrames.Add(new EasingDoubleKeyFrame()
            {
                KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(end)),
                Value = 0,
            });

            // Each Loaded event replaces any running opacity animation and restarts the cycle from
            // zero.
            this.BeginAnimation(OpacityProperty, (AnimationTimeline)anim);
        }
    }
}
