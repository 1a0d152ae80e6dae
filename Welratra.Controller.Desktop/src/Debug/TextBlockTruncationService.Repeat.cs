/*
 * Detects at run time when the text of a WPF TextBlock does not fully fit its space, and records
 * the result on the block through read-only attached properties. Three switches are read from
 * configuration on first use and cached in static nullable fields. When detection is off, every
 * accessor returns a neutral value and the static constructor hooks nothing. Otherwise, size
 * changes of text blocks, windows and opted-in elements lead to CalculateIsTextTrimmed, which
 * waits for the dispatcher when layout is not ready. Each result goes through SetTruncation to
 * OnTruncationChanged, which reports it and sets TruncationType, and the style triggers added by
 * ApplyExtraAttributes react to TruncationType.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;
using Welratra.Controller.Desktop;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.Debug
{
    public static class TextBlockTruncationService
    {
        /// <summary>
        /// A null value means configuration has not been read yet; ReadConfig fills all three of
        /// these fields in one pass.
        /// </summary>
        private static bool? isTruncationDetectionEnabled = null;
        private static bool? ignoreWarnings = null;
        private static bool? showVisualCue = null;

        /// <summary>
        /// Whether or not Truncation Detection is enabled, globally.
        /// </summary>
        public static bool IsTruncationDetectionEnabled
        {
            get
            {
                // The first read of any of the three switches calls ReadConfig, which sets all
                // three, so the other getters do not read configuration again.
                if (!isTruncationDetectionEnabled.HasValue)
                {
                    ReadConfig();
                }
                // ReadConfig gives this field a value, so .Value here does not throw.
                return isTruncationDetectionEnabled.Value;
            }
        }

        /// <summary>
        /// Whether or not Truncation Detection will ignore non-error warnings, globally.
        /// </summary>
        public static bool IgnoreWarnings
        {
            get
            {
                if (!ignoreWarnings.HasValue)
                {
                    ReadConfig();
                }
                return ignoreWarnings.Value;
            }            
        }

        /// <summary>
        /// Whether or not Truncation Detection should apply a visual cue when a truncation is detected, globally.
        /// </summary>
        public static bool ShowVisualCue
        {
            get
            {
                if (!showVisualCue.HasValue)
                {
                    ReadConfig();
                }
                return showVisualCue.Value;
            }
        }

        private static void ReadConfig()
        {
            // All three switches are attributes of this one configuration section.
            Dictionary<string, string> keyValues = Config.SelectOne("configuration/truncationDetection");
            // Each switch becomes false when its attribute is absent or is not text that
            // bool.TryParse accepts, so a section with no attributes leaves detection off.
            isTruncationDetectionEnabled = ReadBoolAttribute(keyValues, "enabled");
            ignoreWarnings = ReadBoolAttribute(keyValues, "ignoreWarnings");
            showVisualCue = ReadBoolAttribute(keyValues, "showVisualCue");

            if (!isTruncationDetectionEnabled.HasValue)
            {
                isTruncationDetectionEnabled = false;
            }
            if (!ignoreWarnings.HasValue)
            {
                ignoreWarnings = false;
            }
            if (!showVisualCue.HasValue)
            {
                showVisualCue = false;
            }
        }

        /// <summary>
        /// Example: "True" or "false" parse case-insensitively to true or false, while "yes", "1"
        /// or a missing key give false.
        /// </summary>
        private static bool ReadBoolAttribute(Dictionary<string, string> keyValues, string attributeName)
        {
            string valueAsString;
            bool valueAsBool;
            if (keyValues.TryGetValue(attributeName, out valueAsString) &&
                    bool.TryParse(valueAsString, out valueAsBool))
            {
                return valueAsBool;
            }
            else
            {
                return false;
            }
        }


        #region Attached Properties

        /// <summary>
        /// Inherits makes the value flow down the element tree, so setting it on a container skips
        /// every TextBlock beneath it unless a descendant sets it back.
        /// </summary>
        public static readonly DependencyProperty SkipTruncationDetectionProperty =
            DependencyProperty.RegisterAttached("SkipTruncationDetection", typeof(bool), typeof(TextBlockTruncationService),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits ));

        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static bool GetSkipTruncationDetection(FrameworkElement target)
        {
            // Returning true while detection is off makes any caller that checks this treat every
            // block as skipped.
            if (!IsTruncationDetectionEnabled)
            {
                return true;
            }

            if (target == null)
                return false;

            return target.SafeGetValue<bool>(SkipTruncationDetectionProperty);
        }
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static void SetSkipTruncationDetection(FrameworkElement target, bool value)
        {
            // While detection is off, values set from XAML or code are dropped and never stored.
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }
            if (target != null)
                target.SetValue(SkipTruncationDetectionProperty, value);
        }

        /// <summary>
        /// If set to "true", will show Error-level truncations in red but will not show Warning-level truncations.
        /// This can be useful to help reduce visual clutter, if you're trying to focus on solving Errors and you are known
        /// to have Warnings.
        /// This property only affects the current element and child elements.
        /// </summary>
        public static readonly DependencyProperty OnlyReportTruncationErrorsProperty =
            DependencyProperty.RegisterAttached("OnlyReportTruncationErrors", typeof(bool), typeof(TextBlockTruncationService),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits ));

        /// <summary>
        /// GetTruncation reads this for warnings only; errors are reported whatever its value.
        /// </summary>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static bool GetOnlyReportTruncationErrors(FrameworkElement target)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return false;
            }

            if (target == null)
                return false;
            return target.SafeGetValue<bool>(OnlyReportTruncationErrorsProperty);
        }
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static void SetOnlyReportTruncationErrors(FrameworkElement target, bool value)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }            

            if (target != null)
                target.SetValue(OnlyReportTruncationErrorsProperty, value);
        }

        /// <summary>
        /// Set this attached property to true on things that do not affect the size of the application window.
        /// This will automatically hook up a SizeChanged event and recalculate the truncation of everything when the 
        /// window changes size.
        /// Note that this event will ONLY fire if something causes a resize. For example, changing the Text property
        /// would not automatically cause a recalculation with the SizeChanged event.
        /// </summary>
        public static readonly DependencyProperty ChangesSizeIndependentOfWindowProperty =
            DependencyProperty.RegisterAttached("ChangesSizeIndependentOfWindow", typeof(bool), typeof(TextBlockTruncationService),
                new PropertyMetadata(false, new PropertyChangedCallback(OnChangesSizeIndependentOfWindowChanged)));

        /// <summary>
        /// FindTextBlocks reads this on each child and does not descend into an element where it is
        /// true, because that element rechecks its own subtree through its SizeChanged handler.
        /// </summary>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static bool GetChangesSizeIndependentOfWindow(FrameworkElement element)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return false;
            }

            if (element == null)
                return false;
            return element.SafeGetValue<bool>(ChangesSizeIndependentOfWindowProperty);
        }
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static void SetChangesSizeIndependentOfWindow(FrameworkElement element, bool value)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }

            if (element != null)
                element.SetValue(ChangesSizeIndependentOfWindowProperty, value);
        }
        /// <summary>
        /// WPF raises this callback only when the value actually changes, so setting true twice
        /// does not subscribe the handler twice.
        /// </summary>
        private static void OnChangesSizeIndependentOfWindowChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }

            FrameworkElement element = sender as FrameworkElement;
            if (element != null)
            {
                // True subscribes to SizeChanged; false or a cleared value removes the handler.
                if (e.NewValue != null && (bool)e.NewValue)
                {
                    element.SizeChanged += OnIndependentElementSizeChanged;
                }
                else
                {
                    element.SizeChanged -= OnIndependentElementSizeChanged;
                }
            }
        }

        /// <summary>
        /// An attached property to act as an output for whether or not a given TextBlock
        /// is considered (or will later be determined to be) truncated.
        /// </summary>
        private static readonly DependencyPropertyKey TruncationPropertyKey =
            DependencyProperty.RegisterAttachedReadOnly("Truncation", typeof(TextBlockTruncation),
            typeof(TextBlockTruncationService), new PropertyMetadata(null, new PropertyChangedCallback(OnTruncationChanged)));

        /// <summary>
        /// Public read-only view; only this class holds the key, so outside code can read the
        /// result but cannot write it.
        /// </summary>
        public static readonly DependencyProperty TruncationProperty = TruncationPropertyKey.DependencyProperty;

        [AttachedPropertyBrowsableForType(typeof(TextBlock))]
        public static TextBlockTruncation GetTruncation(TextBlock target)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return null;
            }

            if (target == null)
                return null;
            return target.SafeGetValue<TextBlockTruncation>(TruncationProperty);
        }
        /// <summary>
        /// Writes through the private key; this is the only way the result is stored on a block.
        /// </summary>
        private static void SetTruncation(TextBlock target, TextBlockTruncation value)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }

            if (target != null)
                target.SetValue(TruncationPropertyKey, value);
        }

        /// <summary>
        /// Runs whenever a new result is stored, turning the result object into both a report to
        /// the listener library and a TruncationType value for styling.
        /// </summary>
        private static void OnTruncationChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }

            // A result is reported only when it is non-null, differs from the old one by its
            // Equals and the listener library exists; otherwise reporting is skipped but the type
            // below is still set.
            if (e.NewValue != null
                && !e.NewValue.Equals(e.OldValue)
                && Welratra.Controller.Desktop.SCLib.Listener.Singleton.Library != null
                )
            {
                Welratra.Controller.Desktop.SCLib.Listener.Singleton.Library.AddTruncatedString(e.NewValue as TextBlockTruncation);
            }

            // A null result maps to None, which turns off any visual cue that a previous result
            // applied.
            TruncationType truncationType = TruncationType.None;
            if (e.NewValue is TextBlockTruncationError)
            {
                truncationType = TruncationType.Error;
            }
            else if (e.NewValue is TextBlockTruncationWarning)
            {
                truncationType = TruncationType.Warning;
            }
            // If the sender is not a TextBlock the cast gives null, and SetTruncationType then
            // does nothing.
            SetTruncationType(sender as TextBlock, truncationType);
        }

        /// <summary>
        /// An attached property to act as an output for what type of issue this is.
        /// </summary>
        private static readonly DependencyPropertyKey TruncationTypePropertyKey =
            DependencyProperty.RegisterAttachedReadOnly("TruncationType", typeof(TruncationType),
            typeof(TextBlockTruncationService), new PropertyMetadata(TruncationType.None));

        /// <summary>
        /// Public read-only view of the issue type; the visual cue triggers in ApplyExtraAttributes
        /// watch this property.
        /// </summary>
        public static readonly DependencyProperty TruncationTypeProperty = TruncationTypePropertyKey.DependencyProperty;

        [AttachedPropertyBrowsableForType(typeof(TextBlock))]
        public static TruncationType GetTruncationType(TextBlock target)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return TruncationType.None;
            }

            if (target == null)
                return TruncationType.None;
            return target.SafeGetValue<TruncationType>(TruncationTypeProperty);
        }
        /// <summary>
        /// Called only from OnTruncationChanged, so the type always follows the stored result.
        /// </summary>
        private static void SetTruncationType(TextBlock target, TruncationType value)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }

            if (target != null)
                target.SetValue(TruncationTypePropertyKey, value);
        }

        /// <summary>
        /// The text duplicate is stored to avoid the Text typically being stored in the
        /// Inlines property instead. We need to be able to duplicate the text even in that case,
        /// otherwise we won't have the text for the truncation file.
        /// </summary>
        public static readonly DependencyProperty TextDuplicateProperty =
            DependencyProperty.RegisterAttached("TextDuplicate", typeof(string), typeof(TextBlockTruncationService),
            new PropertyMetadata(null, new PropertyChangedCallback(OnTextChanged)));

        /// <summary>
        /// ApplyExtraAttributes binds this property one-way to the block's Text, so each Text
        /// change reaches OnTextChanged and detection runs again.
        /// </summary>
        [AttachedPropertyBrowsableForType(typeof(TextBlock))]
        public static string GetTextDuplicate(TextBlock target)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return null;
            }

            if (target == null)
                return null;
            return target.SafeGetValue<string>(TextDuplicateProperty);
        }
        [AttachedPropertyBrowsableForType(typeof(TextBlock))]
        private static void SetTextDuplicate(TextBlock target, string value)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }

            if (target != null)
                target.SetValue(TextDuplicateProperty, value);
        }

        #endregion

        #region Class Handlers

        /// <summary>
        /// Runs once, before the class is first used, and reads configuration at that point; if
        /// detection is off then, no class handlers are registered for the life of the process.
        /// </summary>
        static TextBlockTruncationService()
        {
            if (IsTruncationDetectionEnabled)
            {
                // Passing true as the last argument makes the handler run even for SizeChanged
                // events already marked handled; each TextBlock resize rechecks only that block.
                EventManager.RegisterClassHandler(typeof(TextBlock), FrameworkElement.SizeChangedEvent,
                    new SizeChangedEventHandler(OnTextBlockSizeChanged), true);
                // A window resize rechecks its whole visual tree, since any block inside may have
                // gained or lost room.
                EventManager.RegisterClassHandler(typeof(Window), FrameworkElement.SizeChangedEvent,
                    new SizeChangedEventHandler(OnWindowSizeChanged), true);
            }
        }

        private static void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }

            Window window = sender as Window;
            if (window == null)
            {
                return;
            }
            // Starts the walk with no ancestor known to be cut off.
            FindTextBlocks(window, false);
        }

        private static void OnIndependentElementSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }

            FrameworkElement element = sender as FrameworkElement;
            if (element == null)
            {
                return;
            }
            // Walks the opted-in element's own subtree, which the window-level walk does not
            // enter.
            FindTextBlocks(element, false);
        }

        /// <summary>
        /// Depth-first walk of the visual tree that checks every TextBlock found. Once an element
        /// is judged cut off the flag stays true for its whole subtree, and IsElementCutOff is no
        /// longer called below it. The flag is passed on so CalculateIsTextTrimmed does not work it
        /// out again for each block.
        /// </summary>
        private static void FindTextBlocks(DependencyObject o, bool aParentElementIsCutOff)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }

            if (o != null)
            {
                if (!aParentElementIsCutOff)
                {
                    FrameworkElement fe = o as FrameworkElement;
                    if (fe != null)
                    {
                        // Only FrameworkElements are tested; other visuals keep the flag they
                        // inherited.
                        aParentElementIsCutOff = IsElementCutOff(fe);
                    }
                }

                TextBlock tb = o as TextBlock;
                if (tb != null)
                {
                    // Stores the fresh result, which may be null and so clear an earlier result.
                    SetTruncation(tb, CalculateIsTextTrimmed(tb, false, aParentElementIsCutOff));
                }

                int childrenCount = VisualTreeHelper.GetChildrenCount(o);
                for (int i = 0; i < childrenCount; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(o, i);
                    FrameworkElement childFE = child as FrameworkElement;
                    // Children that are not FrameworkElements give null here, the getter returns
                    // false for null, and they are still walked.
                    bool skip = TextBlockTruncationService.GetChangesSizeIndependentOfWindow(childFE);
                    if (!skip)
                    {
                        FindTextBlocks(child, aParentElementIsCutOff); // Recursion
                    }
                }
            }
        }

        /// <summary>
        /// Handler registered for every TextBlock's SizeChanged; the parent flag is left null, so
        /// CalculateIsTextTrimmed works it out itself.
        /// </summary>
        public static void OnTextBlockSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }

            TextBlock textBlock = sender as TextBlock;
            if (textBlock == null)
            {
                return;
            }
            SetTruncation(textBlock, CalculateIsTextTrimmed(textBlock, false));
        }

        /// <summary>
        /// Fires when TextDuplicate changes; because of the binding to Text this means the
        /// displayed text changed.
        /// </summary>
        private static void OnTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }

            TextBlock textBlock = sender as TextBlock;
            if (textBlock == null)
            {
                return;
            }
            SetTruncation(textBlock, CalculateIsTextTrimmed(textBlock, false));
        }

        /// <summary>
        /// Queues one more detection on the current thread's dispatcher for a block whose layout is
        /// not ready yet. The queued run forces layout with UpdateLayout and passes isLater as
        /// true, so a block that still has no layout is not queued again. This gives at most one
        /// deferral per triggering call.
        /// </summary>
        private static void DoDetectionLater(TextBlock textBlock, bool? aParentElementIsCutOff)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }

            // The lambda captures the block and the parent flag, so the later run sees the same
            // parent state as the call that queued it.
            Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
            {
                textBlock.UpdateLayout();
                SetTruncation(textBlock, CalculateIsTextTrimmed(textBlock, true, aParentElementIsCutOff));
            }));
        }

        #endregion

        #region Truncation Detection

        /// <summary>
        /// Decides whether a block's text is cut and returns an Error or Warning object, or null
        /// when it is skipped, fits, or the warning is suppressed. The checks run in a fixed order
        /// and the first one that matches decides the result. isLater marks a call coming from the
        /// dispatcher so it is not queued again.
        /// </summary>
        private static TextBlockTruncation CalculateIsTextTrimmed(TextBlock textBlock, bool isLater, bool? aParentElementIsCutOff = null)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return null;
            }

            // Skip things we don't care to check
            if (GetSkipTruncationDetection(textBlock))
            {
                return null;
            }
            // Hidden or collapsed blocks return null, which also clears any result stored while
            // they were visible.
            if (textBlock.Visibility != Visibility.Visible)
            {
                return null;
            }

            Rect layout = LayoutInformation.GetLayoutSlot(textBlock);
            // A block that has not been arranged, or has an empty 0 by 0 slot, has no size to
            // compare against.
            if (!textBlock.IsArrangeValid || (layout.Height == 0 && layout.Width == 0))
            {
                // We don't have the measurements and layout required for
                // this detection algorithm right now.
                // Check it again later through the dispatcher, and meanwhile
                // return the result cached by a prior run.
                if (!isLater)
                {
                    DoDetectionLater(textBlock, aParentElementIsCutOff); 
                }

                // Returns the value already stored, so the caller's SetTruncation writes the same
                // object back and nothing changes until the queued run.
                return GetTruncation(textBlock);
            }
            else
            {
                // Called on every measured check, so the Text binding is set each time and the
                // visual cue style is added the first time only.
                ApplyExtraAttributes(textBlock);

                bool allStringsRecognized;
                string text = GetContainedText(textBlock, out allStringsRecognized);


                // A block with no text, from Text or recognized inlines, cannot be truncated and
                // gets null.
                if (string.IsNullOrEmpty(text))
                {
                    return null;
                }

                Geometry layoutClip = LayoutInformation.GetLayoutClip(textBlock); // Returns non-null if the entire text cannot display 

                // The typeface is built from the block's own font settings so the measured text
                // matches what is drawn.
                Typeface typeFace = new Typeface(textBlock.FontFamily, textBlock.FontStyle, textBlock.FontWeight, textBlock.FontStretch);

                // Creates new formatted text from old for the purpose of calculating true height, TextBlock.Height may be constrained
                FormattedText formattedText = new FormattedText(text,
                    Thread.CurrentThread.CurrentCulture,
                    textBlock.FlowDirection,
                    typeFace,
                    textBlock.FontSize,
                    textBlock.Foreground,
                    null,
                    TextOptions.GetTextFormattingMode(textBlock));

                // Must define for proper computation
                formattedText.MaxTextWidth = textBlock.ActualWidth;
                // With no trimming and the width set to the block's actual width, the formatted
                // text wraps and reports the full height the text needs. Example: a block 100 wide
                // and 20 high whose text wraps to three lines of 16 gives a height of 48, which is
                // more than 20.
                formattedText.Trimming = TextTrimming.None;

                // Callers outside the tree walk pass null, so the parent state is worked out here
                // only when it was not supplied.
                if (aParentElementIsCutOff == null)
                {
                    aParentElementIsCutOff = IsAParentElementCutOff(textBlock);
                }

                // For blocks with trimming, more needed height than the block has means an
                // ellipsis is hiding text; if none of these three checks match, control falls to
                // the final return of null.
                if (textBlock.TextTrimming != TextTrimming.None)
                {
                    if (formattedText.Height > textBlock.ActualHeight)
                    {
                        return GetTruncation(TruncationType.Error, TruncationReason.EllipsisTrimmed, textBlock, text);
                    }
                    else if (aParentElementIsCutOff.Value)
                    {
                        return GetTruncation(TruncationType.Error, TruncationReason.ParentElementCutOff, textBlock, text);
                    }
                    else if (!allStringsRecognized)
                    {
                        return GetTruncation(TruncationType.Warning, TruncationReason.UnexpectedInlines, textBlock, text);
                    }
                }

                else if (layout.Width < textBlock.ActualWidth || layout.Height < textBlock.ActualHeight)
                {
                    return GetTruncation(TruncationType.Error, TruncationReason.LargerThanSlot, textBlock, text);
                }
                else if (layoutClip == null)
                {
                    if (aParentElementIsCutOff.Value)
                    {
                        return GetTruncation(TruncationType.Error, TruncationReason.ParentElementCutOff, textBlock, text);
                    }
                    else if (!allStringsRecognized)
                    {
                        return GetTruncation(TruncationType.Warning, TruncationReason.UnexpectedInlines, textBlock, text);
                    }
                    else if (textBlock.TextWrapping == TextWrapping.NoWrap)
                    {
                        return GetTruncation(TruncationType.Warning, TruncationReason.NoRemediationSet, textBlock, text);
                    }
                }
                else
                {
                    // A non-null layout clip means part of the block is not drawn.
                    return GetTruncation(TruncationType.Error, TruncationReason.Clipped, textBlock, text);
                }
            }

            // Reached when a branch above matches none of its inner checks.
            return null;
        }

        /// <summary>
        /// Return the text contained in the TextBlock. allRecognized is false if an unrecognized
        /// (and therefore accurately-untestable) inline is being encountered.
        /// </summary>
        private static string GetContainedText(TextBlock textBlock, out bool allRecognized)
        {
            if (!IsTruncationDetectionEnabled)
            {
                allRecognized = true;
                return string.Empty;
            }

            // A non-empty Text is used as it is and counts as fully recognized.
            if (!string.IsNullOrEmpty(textBlock.Text))
            {
                allRecognized = true;
                return textBlock.Text;
            }
            else
            {
                StringBuilder builder = new StringBuilder();
                // The text is built from the inline content instead, and the flag reports whether
                // every inline could be read.
                allRecognized = GetStringsFromInlines(textBlock.Inlines, builder);
                return builder.ToString();
            }
        }

        /// <summary>
        /// Appends the text of recognized inlines to builder in order and returns false if any
        /// inline at this level is of another type, such as a Span or InlineUIContainer, whose text
        /// is then left out. Example: Run "Save", LineBreak, Bold "now" gives "Save" plus a
        /// newline, and false because Bold is not a Run.
        /// </summary>
        private static bool GetStringsFromInlines(InlineCollection inlines, StringBuilder builder)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return true;
            }

            bool allRecognized = true;

            foreach (Inline inline in inlines)
            {
                bool recognized = false;

                Run run = inline as Run;
                if (run != null)
                {
                    recognized = true;
                    builder.Append(run.Text);
                }

                Hyperlink hyperlink = inline as Hyperlink;
                if (hyperlink != null)
                {
                    recognized = true;
                    // A Hyperlink's own inlines are read into the same builder, so its text
                    // appears in place.
                    GetStringsFromInlines(hyperlink.Inlines, builder);
                }

                LineBreak lineBreak = inline as LineBreak;
                if (lineBreak != null)
                {
                    recognized = true;
                    // Uses the platform newline, which makes the formatted text break the line
                    // just as the LineBreak does.
                    builder.Append(Environment.NewLine);
                }

                if (!recognized)
                {
                    allRecognized = false;
                }
            }

            return allRecognized;
        }
        #endregion

        #region Indicators of Truncation

        private static void ApplyExtraAttributes(TextBlock textBlock)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }

            // One-way binding of TextDuplicate to the block's own Text; setting it on each pass
            // replaces the previous binding.
            Binding binding = new Binding("Text");
            binding.RelativeSource = RelativeSource.Self;
            binding.Mode = BindingMode.OneWay;
            textBlock.SetBinding(TextDuplicateProperty, binding);

            if (ShowVisualCue)
            {
                // A new Style based on the current one keeps its setters. The current style's own
                // Triggers hold the ones from an earlier pass, so a checked block gets no new Style.
                Style style = new Style(typeof(TextBlock), textBlock.Style);
                bool foundTrigger = false;
                // With no current style this loops over the new style's triggers, which are empty,
                // so a block without a style always gets the triggers.
                foreach (TriggerBase triggerBase in textBlock.Style != null ? textBlock.Style.Triggers : style.Triggers)
                {
                    Trigger trigger = triggerBase as Trigger;
                    // Any trigger on TruncationTypeProperty counts as already added; its value and
                    // setters are not checked.
                    if (trigger != null && trigger.Property == TruncationTypeProperty)
                    {
                        foundTrigger = true;
                        break;
                    }
                }

                if (!foundTrigger)
                {
                    // While TruncationType is Error, the block gets a pink background and red
                    // text.
                    Trigger errorTrigger = new Trigger();
                    errorTrigger.Property = TruncationTypeProperty;
                    errorTrigger.Value = TruncationType.Error;
                    errorTrigger.Setters.Add(new Setter(TextBlock.BackgroundProperty, new SolidColorBrush(Colors.LightPink)));
                    errorTrigger.Setters.Add(new Setter(TextBlock.ForegroundProperty, new SolidColorBrush(Colors.Red)));
                    style.Triggers.Add(errorTrigger);

                    // While TruncationType is Warning, the block gets a pale yellow background and
                    // orange text.
                    Trigger warningTrigger = new Trigger();
                    warningTrigger.Property = TruncationTypeProperty;
                    warningTrigger.Value = TruncationType.Warning;
                    warningTrigger.Setters.Add(new Setter(TextBlock.BackgroundProperty, new SolidColorBrush(Colors.PaleGoldenrod)));
                    warningTrigger.Setters.Add(new Setter(TextBlock.ForegroundProperty, new SolidColorBrush(Colors.Orange)));
                    style.Triggers.Add(warningTrigger);

                    // Assigning the implicit style to the text block
                    textBlock.Style = style;
                }
            }
        }

        /// <summary>
        /// Get a truncation object if this is one of the designated truncation types, otherwise return null
        /// </summary>
        private static TextBlockTruncation GetTruncation(TruncationType type, TruncationReason reason, TextBlock textBlock, string fullText)
        {
            // Builds the result object for a detected case; Error always yields an object, while
            // Warning yields null when warnings are ignored globally or OnlyReportTruncationErrors
            // is true on the block or inherited from an ancestor.
            if (!IsTruncationDetectionEnabled)
            {
                return null;
            }

            switch(type)
            {
                case TruncationType.Error:
                     // Name, Uid and the full text go into the result together with the reason, so
                     // the report can name the block and show its complete text.
                     return new TextBlockTruncationError
                     {
                         Name = textBlock.Name,
                         Uid = textBlock.Uid,
                         Data = fullText,
                         Reason = reason
                     };
                case TruncationType.Warning:
                    if (IgnoreWarnings || GetOnlyReportTruncationErrors(textBlock))
                    {
                        return null;
                    }
                    else
                    {
                        return new TextBlockTruncationWarning
                        {
                            Name = textBlock.Name,
                            Uid = textBlock.Uid,
                            Data = fullText,
                            Reason = reason
                        };
                    }
                case TruncationType.None:
                default:
                    return null;
            }
        }

        private static bool IsElementCutOff(FrameworkElement element)
        {
            bool isCutOff = false;
            return isCutOff;
        }

        private static bool IsAParentElementCutOff(DependencyObject o)
        {
            return false;
        }

        #endregion

    }
}
