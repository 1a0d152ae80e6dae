using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Documents;
using System.Diagnostics;
using System.Windows.Threading;
using System.Windows.Data;
using System.Threading;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.Debug
{
    /// <summary>
    /// Attached properties that can be used to turn on automatic truncation detection, in which any TextBlock that is truncated will have its Truncation property
    /// set. The Truncation attached property can be read from elsewhere in order to alter layout.
    /// </summary>
    public static class TextBlockTruncationService
    {
        // read lazily because the getters may be called before the static constructor
        // has finished executing.
        static bool? isTruncationDetectionEnabled;
        static bool? ignoreWarnings;
        static bool? showVisualCue;
        
        public static bool IsTruncationDetectionEnabled
        {
            get
            {
                if( !isTruncationDetectionEnabled.HasValue )
                {
                    ReadConfig();
                }

                return isTruncationDetectionEnabled.Value;
            }
        }

        public static bool IgnoreWarnings
        {
            get
            {
                if( !ignoreWarnings.HasValue )
                {
                    ReadConfig();
                }
                
                return ignoreWarnings.Value;
            }
        }

        public static bool ShowVisualCue
        {
            get 
            {
                if( !showVisualCue.HasValue )
                {
                    ReadConfig();
                }

                return showVisualCue.Value;
            }
        }

        /// <summary>
        /// Every setting that is missing or does not parse becomes false, so after this call all
        /// three fields hold a value.
        /// </summary>
        static void ReadConfig()
        {
            Dictionary<string, string> keyValues = Config.SelectOne("configuration/truncationDetection");

            isTruncationDetectionEnabled = ReadBoolAttribute(keyValues, "enabled");
            ignoreWarnings = ReadBoolAttribute(keyValues, "ignoreWarnings");
            showVisualCue = ReadBoolAttribute(keyValues, "showVisualCue");

            if( !isTruncationDetectionEnabled.HasValue )
            {
                isTruncationDetectionEnabled = false;
            }

            if( !ignoreWarnings.HasValue )
            {
                ignoreWarnings = false;
            }

            if( !showVisualCue.HasValue )
            {
                showVisualCue = false;
            }
        }

        static bool ReadBoolAttribute( Dictionary<string, string> keyValues, string attributeName )
        {
            string val;
            bool parsedVal;

            // Boolean.TryParse accepts only "true" or "false", ignoring case and surrounding white
            // space.
            if( keyValues.TryGetValue( attributeName, out val ) && Boolean.TryParse(val, out parsedVal) )
            {
                return parsedVal;
            }

            return false;
        }

        /// <summary>
        /// Flag to turn off truncation detection on a specific element.
        /// </summary>
        public static readonly DependencyProperty SkipTruncationDetectionProperty = DependencyProperty.RegisterAttached( "SkipTruncationDetection", typeof( bool ), typeof( TextBlockTruncationService ),
            new FrameworkPropertyMetadata( false, FrameworkPropertyMetadataOptions.Inherits ) );

        /// <summary>
        /// Flag to only show truncation errors and not warnings.
        /// </summary>
        public static readonly DependencyProperty OnlyReportTruncationErrorsProperty = DependencyProperty.RegisterAttached( "OnlyReportTruncationErrors", typeof(bool), typeof( TextBlockTruncationService ),
            new FrameworkPropertyMetadata( false, FrameworkPropertyMetadataOptions.Inherits ) );

        /// <summary>
        /// Flag indicating that an element reacts to its own Size changes independently of the Window.
        /// </summary>
        public static readonly DependencyProperty ChangesSizeIndependentOfWindowProperty = DependencyProperty.RegisterAttached( "ChangesSizeIndependentOfWindow",
            typeof( bool ), typeof( TextBlockTruncationService ), new PropertyMetadata( false, OnChangesSizeIndependentOfWindowChanged) );

        /// <summary>
        /// This is read-only outside the class. It is written only through SetTruncation, and its
        /// change callback keeps TruncationType in step and reports to the core.
        /// </summary>
        static readonly DependencyPropertyKey TruncationPropertyKey = DependencyProperty.RegisterAttachedReadOnly( "Truncation", typeof(TextBlockTruncation),
            typeof( TextBlockTruncationService ), new PropertyMetadata(null, OnTruncationChanged ));

        /// <summary>
        /// Property place-holder indicating that a truncation has occurred on a text block.
        /// </summary>
        public static readonly DependencyProperty TruncationProperty = TruncationPropertyKey.DependencyProperty;

        static readonly DependencyPropertyKey TruncationTypePropertyKey = DependencyProperty.RegisterAttachedReadOnly( "TruncationType", typeof( TruncationType ),
            typeof( TextBlockTruncationService ), new PropertyMetadata(TruncationType.None) );

        /// <summary>
        /// Property that contains whether the truncation is an error or a warning.
        /// </summary>
        public static readonly DependencyProperty TruncationTypeProperty = TruncationTypePropertyKey.DependencyProperty;

        /// <summary>
        /// Property that contains the text from the text block used in the truncation.
        /// </summary>
        public static readonly DependencyProperty TextDuplicateProperty = DependencyProperty.RegisterAttached( "TextDuplicate",
            typeof( string ), typeof( TextBlockTruncationService ), new PropertyMetadata( null, OnTextChanged ) );

        /// <summary>
        /// Reads the attribute to enable/disable truncation detection.  This attribute is often
        /// used to skip over a particular element rather than specifying it on all of them.
        /// </summary>
        /// <param name="target">The element on which the attribute should be inspected.</param>
        [AttachedPropertyBrowsableForType( typeof( FrameworkElement ) )]
        public static bool GetSkipTruncationDetection( FrameworkElement target )
        {
            // While detection is disabled, every element counts as skipped, so
            // CalculateIsTextTrimmed stops straight away.
            if( !IsTruncationDetectionEnabled )
            {
                return true;
            }

            if( target != null )
            {
                return target.SafeGetValue<bool>( SkipTruncationDetectionProperty );
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the attribute to enable/disable truncation detection.  This attribute is often
        /// used to skip over a particular element rather than specifying it on all of them.
        /// </summary>
        /// <param name="target">The inherited element on which the attribute should be set.</param>
        [AttachedPropertyBrowsableForType( typeof( FrameworkElement ) )]
        public static void SetSkipTruncationDetection( FrameworkElement target, bool value )
        {
            // While detection is disabled, values set from XAML are dropped.
            if( !IsTruncationDetectionEnabled )
            {
                return;
            }

            if( target != null )
            {
                target.SetValue( SkipTruncationDetectionProperty, value );
            }
        }

        /// <summary>
        /// Reads the attribute to indicate that truncation warnings should be blocked.
        /// </summary>
        /// <param name="target">The element on which the attribute should be inspected.</param>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static bool GetOnlyReportTruncationErrors(FrameworkElement target)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return false;
            }

            if (target != null)
            {
                return target.SafeGetValue<bool>(OnlyReportTruncationErrorsProperty);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the attribute to only report errors, not warnings. This attribute is often
        /// used to skip over a particular element rather than specifying it on all of them.
        /// </summary>
        /// <param name="target">The inherited element on which the attribute should be set.</param>
        [AttachedPropertyBrowsableForType(typeof(FrameworkElement))]
        public static void SetOnlyReportTruncationErrors(FrameworkElement target, bool value)
        {
            if (!IsTruncationDetectionEnabled)
            {
                return;
            }

            if (target != null)
            {
                target.SetValue(OnlyReportTruncationErrorsProperty, value);
            }
        }

        /// <summary>
        /// Reads the flag indicating that the Sizes being listened to do not depend on the
        /// Window.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        [AttachedPropertyBrowsableForType( typeof( FrameworkElement ) )]
        public static bool GetChangesSizeIndependentOfWindow( FrameworkElement element )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return false;
            }

            if( element != null )
            {
                return element.SafeGetValue<bool>( ChangesSizeIndependentOfWindowProperty );
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// If a parent is known to independently react to its Size when it is changed (without
        /// the Window being resized itself), this attribute should be set to true on the element
        /// and its truncation detection will recalculate when its Size changes.
        /// </summary>
        /// <param name="element">Element that will react to its own Size changes.</param>
        [AttachedPropertyBrowsableForType( typeof( FrameworkElement ) )]
        public static void SetChangesSizeIndependentOfWindow( FrameworkElement element, bool value )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return;
            }

            if( element != null )
            {
                element.SetValue( ChangesSizeIndependentOfWindowProperty, value );
            }
        }

        /// <summary>
        /// Handler for entire-window resize events. See comment on <see cref="GetChangesSizeIndependentOfWindow"/>
        /// for more information on how to ignore these events.
        /// </summary>
        /// <param name="sender">Window being resized.</param>
        /// <param name="e">Resize event arguments</param>
        private static void OnWindowSizeChanged( object sender, SizeChangedEventArgs e )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return;
            }

            Window window = sender as Window;

            if( window == null )
            {
                return;
            }

            // The walk starts from the window with no ancestor treated as cut off.
            FindTextBlocks( window, false );
        }

        /// <summary>
        /// Handler for when an independent parent element is resized.
        /// </summary>
        /// <param name="sender">Parent element being changed.</param>
        /// <param name="e">Size changed event arguments.</param>
        private static void OnIndependentElementSizeChanged( object sender, SizeChangedEventArgs e )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return;
            }

            FrameworkElement fe = sender as FrameworkElement;

            if( fe == null )
            {
                return;
            }

            // Only this element's subtree is checked again, not the whole window.
            FindTextBlocks( fe, false );
        }

        /// <summary>
        /// WPF calls this only when the value changes, so each switch to true adds the handler
        /// once, and switching back removes it.
        /// </summary>
        static void OnChangesSizeIndependentOfWindowChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return;
            }

            FrameworkElement element = sender as FrameworkElement;

            if( element != null )
            {
                if( e.NewValue != null && (bool)e.NewValue )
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
        /// Reads the truncation of the current text block, or null if it is not truncated.
        /// </summary>
        /// <param name="target">The text block being inspected.</param>
        [AttachedPropertyBrowsableForType( typeof( TextBlock ) )]
        public static TextBlockTruncation GetTruncation( TextBlock target )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return null;
            }

            if( target != null )
            {
                return target.SafeGetValue<TextBlockTruncation>( TruncationProperty );
            }
            else
            {
                return null;
            }
        }

        static void SetTruncation( TextBlock target, TextBlockTruncation value )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return;
            }

            if( target != null )
            {
                target.SetValue( TruncationPropertyKey, value );
            }
        }

        static void OnTruncationChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return;
            }

            // Only a new non-null value that is not equal to the old one is sent to the core.
            // Clearing to null is never sent, and nothing is sent while Library is null.
            if( e.NewValue != null && !e.NewValue.Equals( e.OldValue ) )
            {
                if( SCLib.Listener.Singleton.Library != null )
                {
                    SCLib.Listener.Singleton.Library.AddTruncatedString( e.NewValue as TextBlockTruncation );
                }
            }

            // TruncationType follows the class of the new value and is None when the value is
            // null, so the style triggers clear with it.
            TruncationType val = TruncationType.None;

            if( e.NewValue is TextBlockTruncationError )
            {
                val = TruncationType.Error;
            }
            else if( e.NewValue is TextBlockTruncationWarning )
            {
                val = TruncationType.Warning;
            }

            TextBlockTruncationService.SetTruncationType( sender as TextBlock, val );
        }

        /// <summary>
        /// Reads whether the truncation of the current text block is an error or a warning.
        /// </summary>
        /// <param name="target">The text block being inspected.</param>
        [AttachedPropertyBrowsableForType( typeof( TextBlock ) )]
        public static TruncationType GetTruncationType( TextBlock target )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return TruncationType.None;
            }

            if( target != null )
            {
                return target.SafeGetValue<TruncationType>( TruncationTypeProperty );
            }
            else
            {
                return TruncationType.None;
            }
        }

        static void SetTruncationType( TextBlock target, TruncationType value )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return;
            }

            if( target != null )
            {
                target.SetValue( TruncationTypePropertyKey, value );
            }
        }

        /// <summary>
        /// Reads the text of the text block being inspected.
        /// </summary>
        /// <returns>Text of inspected text block.</returns>
        [AttachedPropertyBrowsableForType( typeof( TextBlock ) )]
        public static string GetTextDuplicate( TextBlock target )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return null;
            }

            if( target != null )
            {
                return target.SafeGetValue<string>( TextDuplicateProperty );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sets the text of the text block being inspected. Should always be bound to Text attribute, should not be
        /// set manually.
        /// </summary>
        /// <param name="target">The text block being manipulated.</param>
        [AttachedPropertyBrowsableForType( typeof( TextBlock ) )]
        static void SetTextDuplicate( TextBlock target, string value )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return;
            }

            if( target != null )
            {
                target.SetValue( TextDuplicateProperty, value );
            }
        }

        static void DoDetectionLater( TextBlock textBlock, bool? aAncestorElementCutOff )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return;
            }

            // The check is queued on the dispatcher so that it runs after the current layout work
            // has finished. Passing true for isLater means a block that is still not arranged
            // keeps its old result instead of queuing itself again, so each call defers at most
            // once.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke( new Action( () =>
                {
                    textBlock.UpdateLayout();
                    TextBlockTruncationService.SetTruncation( textBlock, CalculateIsTextTrimmed( textBlock, true, aAncestorElementCutOff ) );
                } ) );
        }

        /// <summary>
        /// Determines whether a text block will be trimmed. A TextBlock will be trimmed when it is in the layout slot but is not bigger
        /// than the layout slot.
        /// </summary>
        /// <param name="textBlock">Text being measured.</param>
        /// <returns></returns>
        static TextBlockTruncation CalculateIsTextTrimmed( TextBlock textBlock, bool isLater, bool? aParentElementIsCutOff)
        {
            if( !IsTruncationDetectionEnabled )
            {
                return null;
            }
            
            // This is always true while detection is disabled, and when SkipTruncationDetection is
            // inherited from an ancestor.
            if( GetSkipTruncationDetection(textBlock) )
            {
                return null;
            }

            // Hidden or collapsed blocks return null, which clears any earlier truncation.
            if( textBlock.Visibility != Visibility.Visible )
            {
                return null;
            }

            Rect slotRect = LayoutInformation.GetLayoutSlot( textBlock );
            
            // Until the block is arranged and has a non-empty slot, its sizes cannot be compared.
            // The block is deferred once, and the current Truncation is returned so that
            // SetTruncation keeps it rather than clearing it.
            if( !textBlock.IsArrangeValid || ( slotRect.Height == 0 && slotRect.Width == 0 ) )
            {
                if( !isLater )
                {
                    DoDetectionLater( textBlock, aParentElementIsCutOff );
                }
                return GetTruncation( textBlock );
            }

            // This runs on every check, not only when the result changes.
            ApplyExtraAttributes( textBlock );

            bool allInlinesExamined;

            string textToMeasure = GetContainedText( textBlock, out allInlinesExamined );
            
            // Empty text cannot be truncated, and returning null clears any earlier result.
            if( string.IsNullOrEmpty( textToMeasure ) )
            {
                return null;
            }
            
            Geometry clip = LayoutInformation.GetLayoutClip( textBlock );
            
            Typeface typeface = new Typeface( textBlock.FontFamily, textBlock.FontStyle,
                textBlock.FontWeight, textBlock.FontStretch );
            
            FormattedText formattedText = new FormattedText( textToMeasure,
                System.Threading.Thread.CurrentThread.CurrentCulture, textBlock.FlowDirection,
                typeface, textBlock.FontSize, textBlock.Foreground, null,
                TextOptions.GetTextFormattingMode( textBlock ) );

            // Limiting the width to the block's actual width makes the formatted text wrap the way
            // the block does. With trimming off, Height is the full height the untrimmed text
            // needs.
            formattedText.MaxTextWidth = textBlock.ActualWidth;
            formattedText.Trimming = TextTrimming.None;

            // Callers that walk the tree pass in the ancestor state they already know. Only event
            // handlers pass null, and only then is it worked out here.
            if( !aParentElementIsCutOff.HasValue )
            {
                aParentElementIsCutOff = IsAParentElementCutOff( textBlock );
            }

            if( textBlock.TextTrimming != TextTrimming.None )
            {
                // For example, text that wraps to a height of 48 in a block only 32 high has been
                // cut off by the ellipsis, which is an error.
                if( formattedText.Height > textBlock.ActualHeight )
                {
                    return GetTruncation( TruncationType.Error, TruncationReason.EllipsisTrimmed, textBlock, textToMeasure );
                }
                else if(aParentElementIsCutOff.HasValue && aParentElementIsCutOff.Value )
                {
                    return GetTruncation( TruncationType.Error, TruncationReason.ParentElementCutOff, textBlock, textToMeasure );
                }
                else if( !allInlinesExamined )
                {
                    return GetTruncation( TruncationType.Warning, TruncationReason.UnexpectedInlines, textBlock, textToMeasure );
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // The block is bigger than the room its parent gave it. For example, a slot 100
                // wide with an ActualWidth of 120 is an error. This is checked before the clip, so
                // an oversized block reports LargerThanSlot even when it is also clipped.
                if( slotRect.Width < textBlock.ActualWidth || slotRect.Height < textBlock.ActualHeight )
                {
                    return GetTruncation( TruncationType.Error, TruncationReason.LargerThanSlot, textBlock, textToMeasure );
                }

                // A non-null layout clip means layout is clipping part of the block, so an
                // unclipped block only reaches the warning checks below.
                if( clip == null )
                {
                    if( aParentElementIsCutOff.HasValue && aParentElementIsCutOff.Value )
                    {
                        return GetTruncation( TruncationType.Error, TruncationReason.ParentElementCutOff, textBlock, textToMeasure );
                    }
                    else if( !allInlinesExamined )
                    {
                        return GetTruncation( TruncationType.Warning, TruncationReason.UnexpectedInlines, textBlock, textToMeasure );
                    }
                    else if( textBlock.TextWrapping == TextWrapping.NoWrap )
                    {
                        return GetTruncation( TruncationType.Warning, TruncationReason.NoRemediationSet, textBlock, textToMeasure );
                    }

                    return null;
                }
                else
                {
                    return GetTruncation( TruncationType.Error, TruncationReason.Clipped, textBlock, textToMeasure );
                }
            }        
        }

        static string GetContainedText( TextBlock textBlock, out bool allRecognized )
        {
            // While detection is disabled, the empty string makes the caller return null.
            if( !IsTruncationDetectionEnabled )
            {
                allRecognized = true;
                return string.Empty;
            }

            // A non-empty Text is used as it is. The inlines are walked only when Text is empty.
            if( !string.IsNullOrEmpty( textBlock.Text ) )
            {
                allRecognized = true;
                return textBlock.Text;
            }

            StringBuilder builder = new StringBuilder();

            allRecognized = GetStringsFromInlines( textBlock.Inlines, builder );

            return builder.ToString();
        }

        /// <summary>
        /// Runs add their text, hyperlinks are walked into, and line breaks add a newline. Any
        /// other inline, including Span types such as Bold, sets the result to false, which callers
        /// turn into an UnexpectedInlines warning.
        /// </summary>
        static bool GetStringsFromInlines( InlineCollection inlines, StringBuilder builder )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return true;
            }

            bool allRecognized = true;

            foreach( Inline i in inlines )
            {
                bool found = false;

                Run run = i as Run;

                if( run != null )
                {
                    found = true;

                    builder.Append( run.Text );
                }

                Hyperlink hyperlink = i as Hyperlink;

                if( hyperlink != null )
                {
                    found = true;

                    GetStringsFromInlines( hyperlink.Inlines, builder );
                }

                if( i is LineBreak )
                {
                    found = true;

                    builder.Append( Environment.NewLine );
                }

                if( !found )
                {
                    allRecognized = false;
                }
            }

            return allRecognized;
        }

        /// <summary>
        /// Called when a TextBlock has just been checked and its truncation has been changed. Uses the attributes on
        /// the TextBlock to modify the UI to reflect whether the TextBlock is truncated, to show exactly where an error
        /// lies on the screen.
        /// </summary>
        /// <param name="textBlock"></param>
        static void ApplyExtraAttributes( TextBlock textBlock )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return;
            }

            // Binding TextDuplicate to the block's own Text makes each Text change call
            // OnTextChanged, which checks the block again. SetBinding replaces the binding from
            // the previous check.
            Binding binding = new Binding( "Text" );
            binding.RelativeSource = RelativeSource.Self;
            binding.Mode = BindingMode.OneWay;

            textBlock.SetBinding( TextDuplicateProperty, binding );
            
            // In the new style, which is based on the current one, errors show red on pink and
            // warnings show orange on pale goldenrod, driven by TruncationType.
            if( ShowVisualCue )
            {
                Style style = new Style( typeof( TextBlock ), textBlock.Style );

                bool found = false;

                if( textBlock.Style != null )
                {
                    foreach( TriggerBase tb in textBlock.Style.Triggers )
                    {
                        Trigger t = tb as Trigger;

                        if( t != null && t.Property == TruncationTypeProperty )
                        {
                            found = true;
                            break;
                        }
                    }
                }

                if( !found )
                {
                    Trigger errorTrigger = new Trigger();
                    errorTrigger.Property = TruncationTypeProperty;
                    errorTrigger.Value = TruncationType.Error;
                    errorTrigger.Setters.Add( new Setter( TextBlock.BackgroundProperty, new SolidColorBrush( Colors.LightPink ) ) );
                    errorTrigger.Setters.Add( new Setter( TextBlock.ForegroundProperty, new SolidColorBrush( Colors.Red ) ) );

                    style.Triggers.Add( errorTrigger );

                    Trigger warningTrigger = new Trigger();
                    warningTrigger.Property = TruncationTypeProperty;
                    warningTrigger.Value = TruncationType.Warning;
                    warningTrigger.Setters.Add( new Setter( TextBlock.BackgroundProperty, new SolidColorBrush( Colors.PaleGoldenrod ) ) );
                    warningTrigger.Setters.Add( new Setter( TextBlock.ForegroundProperty, new SolidColorBrush( Colors.Orange ) ) );

                    style.Triggers.Add( warningTrigger );

                    textBlock.Style = style;
                }
            }
        }

        /// <summary>
        /// Errors are always built while detection is on. Warnings become null when IgnoreWarnings
        /// is set in the configuration or when OnlyReportTruncationErrors is inherited by the
        /// block.
        /// </summary>
        static TextBlockTruncation GetTruncation( TruncationType type, TruncationReason reason, TextBlock textBlock, string fullText )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return null;
            }

            switch( type )
            {
                case TruncationType.Error:
                    return new TextBlockTruncationError()
                    {
                        Name = textBlock.Name,
                        Uid = textBlock.Uid,
                        Data = fullText,
                        Reason = reason
                    };

                case TruncationType.Warning:
                    if( !IgnoreWarnings && !GetOnlyReportTruncationErrors(textBlock) )
                    {
                        return new TextBlockTruncationWarning()
                        {
                            Name = textBlock.Name,
                            Uid = textBlock.Uid,
                            Data = fullText,
                            Reason = reason
                        };
                    }
                    else
                    {
                        return null;
                    }

                default:
                    return null;
            }
        }

        static bool IsElementCutOff(FrameworkElement element)
        {
            return false;
        }

        static bool IsAParentElementCutOff( DependencyObject o )
        {
            return false;
        }

        /// <summary>
        /// Each TextBlock in the visual tree below o is checked. Once an ancestor is found to be
        /// cut off, the flag stays true for every descendant.
        /// </summary>
        static void FindTextBlocks( DependencyObject o, bool aParentElementIsCutOff )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return;
            }

            if( o == null )
            {
                return;
            }

            if( !aParentElementIsCutOff )
            {
                FrameworkElement fe = o as FrameworkElement;

                if( fe != null )
                {
                    aParentElementIsCutOff = IsElementCutOff( fe );
                }
            }

            TextBlock textBlock = o as TextBlock;

            if( textBlock != null )
            {
                TextBlockTruncationService.SetTruncation( textBlock, CalculateIsTextTrimmed( textBlock, false, aParentElementIsCutOff ) );
            }

            int childCount = VisualTreeHelper.GetChildrenCount( o );

            for( int i = 0; i < childCount; i++ )
            {
                DependencyObject child = VisualTreeHelper.GetChild( o, i );

                // Children marked ChangesSizeIndependentOfWindow are skipped because their own
                // SizeChanged handler walks them. A non-FrameworkElement child reads as false and
                // is walked.
                if( !GetChangesSizeIndependentOfWindow( child as FrameworkElement ) )
                {
                    FindTextBlocks( child, aParentElementIsCutOff );
                }
            }
        }

        /// <summary>
        /// Called when an element's size is changed. Checks the element to see if it is trimmed. The element is only checked if it is
        /// a TextBlock and it is rendered with a size.
        /// </summary>
        /// <param name="sender">Should be a TextBlock.</param>
        /// <param name="e">Event information.</param>
        public static void OnTextBlockSizeChanged( object sender, SizeChangedEventArgs e )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return;
            }

            TextBlock textBlock = sender as TextBlock;

            if( textBlock == null )
            {
                return;
            }

            // Null makes CalculateIsTextTrimmed work out the ancestor state itself.
            SetTruncation( textBlock, CalculateIsTextTrimmed( textBlock, false, null ) );
        }

        static void OnTextChanged( DependencyObject sender, DependencyPropertyChangedEventArgs e )
        {
            if( !IsTruncationDetectionEnabled )
            {
                return;
            }

            TextBlock textBlock = sender as TextBlock;

            if( textBlock == null )
            {
                return;
            }

            // This is reached through the TextDuplicate binding to Text, so it runs on each text
            // change.
            SetTruncation( textBlock, CalculateIsTextTrimmed( textBlock, false, null ) );
        }

        /// <summary>
        /// Turns on automatic truncation detection for the whole window.
        /// </summary>
        static TextBlockTruncationService()
        {
            // The configuration is read once, so enabling detection takes effect only at start-up.
            // The class handlers cover every TextBlock and Window in the app and include events
            // already marked handled.
            if( IsTruncationDetectionEnabled )
            {
                EventManager.RegisterClassHandler( typeof( TextBlock ), FrameworkElement.SizeChangedEvent, new SizeChangedEventHandler( OnTextBlockSizeChanged ), true );

                EventManager.RegisterClassHandler( typeof( Window ), FrameworkElement.SizeChangedEvent, new SizeChangedEventHandler( OnWindowSizeChanged ), true );
            }
        }
    }
}
