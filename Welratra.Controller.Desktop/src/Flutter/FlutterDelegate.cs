/*
 * Hosts a Flutter view inside a WPF FlutterWindow and passes JSON between .NET and Dart through
 * native channel calls in FlutterNative. OpenWindow creates the engine and three channels
 * (navigation, logging and control). The window is shown only after the Dart side calls
 * getInitializationData on the control channel and receives theme, string and log-level data read
 * from the window's resources. Message and method channels wrap managed handlers in native
 * callbacks that parse JSON text into JTokens, and each such callback is stored in one of two
 * dictionaries while native code may still call it. CloseWindow detaches from the window, and
 * CleanUp releases the channels, the view controller and those stored callbacks.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.SCLib;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Welratra.Controller.Desktop.Flutter
{
    /// <summary>
    /// Owns one Flutter view controller per instance. The controller handle is zero until
    /// OpenWindow runs and zero again after CloseWindow, so channel and view calls only make sense
    /// between those two calls.
    /// </summary>
    public class FlutterDelegate
    {
        /// <summary>
        /// Managed form of an incoming message: the native JSON text has already been parsed, and
        /// calling reply serialises the given token back through the native reply callback.
        /// </summary>
        public delegate void JSONMessageChannelHandler(JToken message, JSONMessageReplyHandler reply);
        public delegate void JSONMessageReplyHandler(JToken reply);

        /// <summary>
        /// Managed form of an incoming method call after the method_in_args envelope has been
        /// unwrapped. To count as implemented, the handler must call success or error before it
        /// returns.
        /// </summary>
        public delegate void JSONMethodChannelHandler(string method, JToken arguments, JSONMethodSuccessResultHandler success, JSONMethodErrorResultHandler error);
        /// <summary>
        /// Results passed in or out of these handlers are JTokens; a null token crosses the native
        /// boundary as a null string.
        /// </summary>
        public delegate void JSONMethodSuccessResultHandler(JToken result);
        public delegate void JSONMethodErrorResultHandler(string code, string message, JToken details);
        public delegate void JSONMethodNotImplementedResultHandler();

        /// <summary>
        /// Chooses between ShowDialog (Modal) and Show (NonModal) once Flutter has requested its
        /// initialization data.
        /// </summary>
        public enum WindowPresentation
        {
            Modal = 0,
            NonModal
        }

        /// <summary>
        /// Set to null by CloseWindow. After that, the resource readers below fall back to null or
        /// zero values.
        /// </summary>
        private FlutterWindow parentWindow;
        /// <summary>
        /// Created without a handler because it is only used to send popRoute to Flutter when the
        /// user tries to close the window.
        /// </summary>
        private IntPtr flutterNavigationChannel;
        private IntPtr logChannel;
        private IntPtr controlChannel;
        /// <summary>
        /// Set once Flutter reports the pushed event on the control channel. It is never cleared.
        /// </summary>
        private bool initialRoutePushed;
        /// <summary>
        /// Holds the native callback built for each channel handle. Native code keeps only a
        /// function pointer, so this reference stops the garbage collector from collecting the
        /// delegate while the channel can still call it. The key is the channel, so there can be
        /// only one entry per channel.
        /// </summary>
        private readonly Dictionary<IntPtr, Delegate> unmanagedChannelHandlers = new Dictionary<IntPtr, Delegate>();
        /// <summary>
        /// Holds reply and result callbacks for outgoing messages and method calls, each under its
        /// own fresh object key. Each callback removes its own entry when native code invokes it;
        /// CleanUp clears any that never ran.
        /// </summary>
        private readonly Dictionary<object, Delegate> unmanagedResponseHandlers = new Dictionary<object, Delegate>();

        /// <summary>
        /// Returns true only when the native call completes and returns a zero handle for a zero
        /// controller. If the call throws, for example because the native library cannot be loaded,
        /// the catch turns that into false.
        /// </summary>
        public static bool IsFlutterAvailable()
        {
            try
            {
                return FlutterNative.getFlutterViewHwnd(IntPtr.Zero) == IntPtr.Zero;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Only subscribes to window events. No engine exists until OpenWindow, and Loaded is what
        /// later places the FlutterHost into the window.
        /// </summary>
        public FlutterDelegate(FlutterWindow flutterWindow)
        {
            parentWindow = flutterWindow;
            parentWindow.Loaded += ParentWindow_Loaded;
            parentWindow.Closing += ParentWindow_Closing;
        }

        /// <summary>
        /// Native handle set by SetupFlutterEngine and reset to zero by CleanUp. The view and
        /// channel wrappers pass it straight to FlutterNative without checking it.
        /// </summary>
        public IntPtr FlutterViewController { get; private set; }

        /// <summary>
        /// When true, a user close is turned into a popRoute request so Flutter can unwind its own
        /// routes first.
        /// </summary>
        public bool PopRequiredToClose { get; set; }

        private void ParentWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The close is cancelled here and the window stays open. What happens next depends on
            // how the Dart side handles popRoute.
            if (PopRequiredToClose)
            {
                e.Cancel = true;

                InvokeMethod(flutterNavigationChannel, "popRoute", null);
            }
        }

        private void ParentWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Building the host on Loaded means it is attached only after WPF has built the
            // window's visual tree, so FlutterContent is available.
            FlutterWindow window = sender as FlutterWindow;
            FlutterHost content = new FlutterHost(this);
            window.FlutterContent.Child = content;
        }

        /// <summary>
        /// Does not show the window. Showing is delayed until Flutter asks for
        /// getInitializationData on the control channel, so the view is not displayed before it has
        /// its theme data.
        /// </summary>
        public void OpenWindow(string initialRoute, WindowPresentation presentationMode)
        {
            SetupFlutterEngine(initialRoute, presentationMode);
        }

        public void CloseWindow()
        {
            // PopRequiredToClose must be cleared before Close; otherwise ParentWindow_Closing
            // would cancel this close and send popRoute instead. If the window never loaded, Close
            // is skipped and only the unhooking and cleanup run.
            if (parentWindow.IsLoaded)
            {
                PopRequiredToClose = false;
                parentWindow.Close();
            }

            parentWindow.Closing -= ParentWindow_Closing;
            parentWindow.Loaded -= ParentWindow_Loaded;
            // From here on, GetColor, GetTextStyleForFont and the other resource readers return
            // their fallback values because parentWindow is null.
            parentWindow = null;

            CleanUp();
        }

        /// <summary>
        /// Looked up on every access from the current controller, so after CleanUp it queries a
        /// zero controller.
        /// </summary>
        public IntPtr FlutterViewNativeWindow
        {
            get { return FlutterNative.getFlutterViewHwnd(FlutterViewController); }
        }

        public void SetFlutterViewParentWindow(IntPtr parent)
        {
            FlutterNative.setFlutterViewParent(FlutterViewController, parent);
        }

        /// <summary>
        /// Forwards a Win32 message to the Flutter view. The handled flag is passed by reference so
        /// native code can mark the message as consumed and stop the caller's default processing.
        /// </summary>
        public IntPtr CallFlutterWindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            return FlutterNative.flutterViewWindowProcedure(FlutterViewController, hwnd, msg, wParam, lParam, ref handled);
        }

        public IntPtr CreateJSONMessageChannel(string name, JSONMessageChannelHandler handler)
        {
            // With no handler, nothing needs to stay alive, so no dictionary entry is made.
            if (handler == null)
            {
                return FlutterNative.createJSONMessageChannel(FlutterViewController, name, null);
            }
            else
            {
                FlutterNative.JSONMessageChannelHandler unmanagedHandler = CreateJSONMessageChannelHandler(handler);
                IntPtr channel = FlutterNative.createJSONMessageChannel(FlutterViewController, name, unmanagedHandler);
                // Stored after the native channel exists because the handle is the key. Add throws
                // if that handle already has an entry.
                unmanagedChannelHandlers.Add(channel, unmanagedHandler);
                return channel;
            }
        }

        public void SetMessageChannelHandler(IntPtr channel, JSONMessageChannelHandler handler)
        {
            if (handler == null)
            {
                // The native side is detached first, then the stored callback is dropped. That
                // order means the delegate is not released while native code can still reach it.
                FlutterNative.setMessageChannelHandler(channel, null);
                if (unmanagedChannelHandlers.ContainsKey(channel))
                {
                    unmanagedChannelHandlers.Remove(channel);
                }
            }
            else
            {
                FlutterNative.JSONMessageChannelHandler unmanagedHandler = CreateJSONMessageChannelHandler(handler);
                FlutterNative.setMessageChannelHandler(channel, unmanagedHandler);
                // Add throws ArgumentException if the channel already has a stored handler (for
                // example, one given at creation), so an existing handler must be cleared with
                // null before a new one is set.
                unmanagedChannelHandlers.Add(channel, unmanagedHandler);
            }
        }

        private FlutterNative.JSONMessageChannelHandler CreateJSONMessageChannelHandler(JSONMessageChannelHandler handler)
        {
            // Native code passes the raw JSON text plus an opaque reply object and reply callback.
            // Both are captured so the managed reply delegate can answer the right request later.
            return delegate (string message, IntPtr replyObj, FlutterNative.JSONMessageReplyCallback replyCallback)
            {
                try
                {
                    // If the text is not valid JSON, the handler is not called and no reply is
                    // sent; the error is only logged.
                    JToken parsedResult = JToken.Parse(message);
                    handler?.Invoke(parsedResult, delegate (JToken reply)
                    {
                        // The reply goes back as serialised JSON text. For example, a JObject with
                        // ok=true goes back as its indented ToString form.
                        replyCallback(replyObj, reply.ToString());
                    });
                }
                catch (JsonReaderException ex)
                {
                    LogManager.Logger.LogError($"CreateJSONMessageChannelHandler: Exception thrown while parsing json: {message}\n {ex.Message}");
                }
            };
        }

        public void SendMessage(IntPtr channel, JToken message, JSONMessageReplyHandler replyHandler)
        {
            if (replyHandler == null)
            {
                FlutterNative.sendMessage(channel, message.ToString(), null);
            }
            else
            {
                // A fresh object is used as the key so several replies pending on the same channel
                // each get their own entry.
                object replyOwner = new object();
                FlutterNative.JSONMessageChannelReplyHandler unmanagedReply = delegate (string reply)
                {
                    try
                    {
                        JToken parsedResult = JToken.Parse(reply);
                        replyHandler?.Invoke(parsedResult);
                    }
                    catch (JsonReaderException ex)
                    {
                        LogManager.Logger.LogError($"SendMessage: Exception thrown while parsing json reply: {reply}\n {ex.Message}");
                    }

                    // Runs whether or not parsing succeeded, so a malformed reply still releases
                    // its callback.
                    unmanagedResponseHandlers.Remove(replyOwner);
                };
                // The callback is registered after the native send; until then it is kept alive
                // only by the local variable.
                FlutterNative.sendMessage(channel, message.ToString(), unmanagedReply);
                unmanagedResponseHandlers.Add(replyOwner, unmanagedReply);
            }
        }

        /// <summary>
        /// Does not touch unmanagedChannelHandlers. Callers who set a handler must clear it first,
        /// as CleanUp does, or the entry stays until CleanUp clears the dictionary.
        /// </summary>
        public void ReleaseMessageChannel(IntPtr channel)
        {
            FlutterNative.releaseMessageChannel(channel);
        }

        /// <summary>
        /// Same handler bookkeeping as CreateJSONMessageChannel, but the stored callback has the
        /// method-call signature.
        /// </summary>
        public IntPtr CreateJSONMethodChannel(string name, JSONMethodChannelHandler handler)
        {
            if (handler == null)
            {
                return FlutterNative.createJSONMethodChannel(FlutterViewController, name, null);
            }
            else
            {
                FlutterNative.JSONMethodChannelHandler unmanagedHandler = CreateJSONMethodChannelHandler(handler);
                IntPtr channel = FlutterNative.createJSONMethodChannel(FlutterViewController, name, unmanagedHandler);
                unmanagedChannelHandlers.Add(channel, unmanagedHandler);
                return channel;
            }
        }

        public void SetMethodChannelHandler(IntPtr channel, JSONMethodChannelHandler handler)
        {
            if (handler == null)
            {
                FlutterNative.setMethodChannelHandler(channel, null);
                if (unmanagedChannelHandlers.ContainsKey(channel))
                {
                    unmanagedChannelHandlers.Remove(channel);
                }
            }
            else
            {
                FlutterNative.JSONMethodChannelHandler unmanagedHandler = CreateJSONMethodChannelHandler(handler);
                FlutterNative.setMethodChannelHandler(channel, unmanagedHandler);
                unmanagedChannelHandlers.Add(channel, unmanagedHandler);
            }
        }

        private FlutterNative.JSONMethodChannelHandler CreateJSONMethodChannelHandler(JSONMethodChannelHandler handler)
        {
            // Only the method_in_args envelope is handled. A call with any other method name gets
            // no success, error or not-implemented callback from this wrapper.
            return delegate (string method, string arguments, IntPtr resultObj, FlutterNative.JSONMethodSuccessResultCallback success, FlutterNative.JSONMethodErrorResultCallback error, FlutterNative.JSONMethodNotImplementedResultCallback notImplemented)
            {
                if (method == "method_in_args")
                {
                    // Captured by both result lambdas. It becomes true only if the handler calls
                    // success or error before returning, so a handler that replies later on
                    // another thread or dispatcher tick is reported as not implemented.
                    bool implemented = false;
                    try
                    {
                        JObject parsedArgs = JObject.Parse(arguments);
                        // The envelope is {"method": name, "args": value}, the same shape that
                        // InvokeMethod builds. A non-string method value makes this cast throw
                        // InvalidCastException, which is caught below.
                        string handlerMethod = (string)parsedArgs["method"];
                        JToken handlerArgs = parsedArgs["args"];
                        JSONMethodSuccessResultHandler unmanagedSuccess = (result) =>
                        {
                            if (result == null)
                            {
                                // A null result is passed to native code as a null string rather
                                // than the text null.
                                success(resultObj, null);
                            }
                            else
                            {
                                success(resultObj, result.ToString());
                            }

                            implemented = true;
                        };
                        JSONMethodErrorResultHandler unmanagedError = (code, message, details) =>
                        {
                            if (details == null)
                            {
                                error(resultObj, code, message, null);
                            }
                            else
                            {
                                error(resultObj, code, message, details.ToString());
                            }

                            implemented = true;
                        };

                        // With a null handler nothing is called, implemented stays false, and the
                        // caller receives not-implemented.
                        handler?.Invoke(handlerMethod, handlerArgs, unmanagedSuccess, unmanagedError);
                    }
                    catch (JsonReaderException ex)
                    {
                        LogManager.Logger.LogError($"CreateJSONMethodChannelHandler: Exception thrown while parsing json arguments: {arguments}\n {ex.Message}");
                    }
                    catch (InvalidCastException ex)
                    {
                        LogManager.Logger.LogError($"CreateJSONMethodChannelHandler: Exception thrown while casting a json value: {ex.Message}");
                    }

                    // Reached after a parse or cast failure as well. In those cases Dart receives
                    // not-implemented instead of an error result. Example: the control channel
                    // handler gets an unknown method name, calls neither callback, and this branch
                    // answers not-implemented.
                    if (!implemented)
                    {
                        notImplemented(resultObj);
                    }
                }
            };
        }

        /// <summary>
        /// Fire-and-forget call: no result callbacks are passed, so nothing needs to be kept alive.
        /// The real method name travels inside the JSON envelope under the fixed native method name
        /// method_in_args.
        /// </summary>
        public void InvokeMethod(IntPtr channel, string method, JToken arguments)
        {
            JObject methodCall = new JObject();
            methodCall.Add("method", method);
            methodCall.Add("args", arguments);
            string formattedMethod = methodCall.ToString();

            FlutterNative.invokeMethod(channel, "method_in_args", formattedMethod, null, null, null);
        }

        public void InvokeMethod(IntPtr channel, string method, JToken arguments, JSONMethodSuccessResultHandler successHandler, JSONMethodErrorResultHandler errorHandler, JSONMethodNotImplementedResultHandler notImplementedHandler)
        {
            // With no handlers at all, the call is sent as fire-and-forget and no callbacks are
            // stored.
            if (successHandler == null && errorHandler == null && notImplementedHandler == null)
            {
                InvokeMethod(channel, method, arguments);
                return;
            }

            JObject methodCall = new JObject();
            methodCall.Add("method", method);
            methodCall.Add("args", arguments);
            string formattedMethod = methodCall.ToString();

            // Each of the three result callbacks has its own owner key. Only one normally runs,
            // and it removes only its own entry; the other two stay referenced until CleanUp
            // clears the dictionary.
            object successOwner = new object();
            FlutterNative.JSONMethodChannelSuccessResultHandler unmanagedSuccess = delegate (string result)
            {
                if (successHandler != null)
                {
                    // A null result string reaches the handler as null; any other text is parsed
                    // first. If parsing fails, the handler is skipped and only a log line is
                    // written.
                    if (result != null)
                    {
                        try
                        {
                            JToken parsedResult = JToken.Parse(result);
                            successHandler(parsedResult);
                        }
                        catch (JsonReaderException ex)
                        {
                            LogManager.Logger.LogError($"InvokeMethod success handler: Exception thrown while parsing json result: {result}\n {ex.Message}");
                        }
                    }
                    else
                    {
                        successHandler(null);
                    }
                }

                // Runs even when successHandler is null, so the entry is still released.
                unmanagedResponseHandlers.Remove(successOwner);
            };

            object errorOwner = new object();
            FlutterNative.JSONMethodChannelErrorResultHandler unmanagedError = delegate (string code, string message, string details)
            {
                if (errorHandler != null)
                {
                    // Error details are optional. When they are present but not valid JSON, the
                    // error handler is not called at all.
                    if (details != null)
                    {
                        try
                        {
                            JToken parsedDetails = JToken.Parse(details);
                            errorHandler(code, message, parsedDetails);
                        }
                        catch (JsonReaderException ex)
                        {
                            LogManager.Logger.LogError($"InvokeMethod error handler: Exception thrown while parsing json details: {details}\n {ex.Message}");
                        }
                    }
                    else
                    {
                        errorHandler(code, message, null);
                    }
                }

                unmanagedResponseHandlers.Remove(errorOwner);
            };

            object notImplementedOwner = new object();
            FlutterNative.JSONMethodChannelNotImplementedResultHandler unmanagedNotImplemented = delegate ()
            {
                notImplementedHandler?.Invoke();

                unmanagedResponseHandlers.Remove(notImplementedOwner);
            };

            // All three callbacks are created even if some handlers are null, so native code
            // always has a valid function to call for whichever result arrives.
            FlutterNative.invokeMethod(channel, "method_in_args", formattedMethod, unmanagedSuccess, unmanagedError, unmanagedNotImplemented);
            unmanagedResponseHandlers.Add(successOwner, unmanagedSuccess);
            unmanagedResponseHandlers.Add(errorOwner, unmanagedError);
            unmanagedResponseHandlers.Add(notImplementedOwner, unmanagedNotImplemented);
        }

        public void ReleaseMethodChannel(IntPtr channel)
        {
            FlutterNative.releaseMethodChannel(channel);
        }

        private void SetupFlutterEngine(string initialRoute, WindowPresentation presentationMode)
        {
            // Replaces any controller already held without releasing it, so OpenWindow is meant to
            // be called once per instance.
            FlutterViewController = FlutterNative.createFlutterEngineAndWindow(SCLib.FileSystem.FlutterDataDirectoryName, null, new string[0], 0);

            flutterNavigationChannel = CreateJSONMethodChannel("flutter/navigation", null);

            // Receives Dart log records as JSON objects with tag, level and message fields and
            // writes them to the desktop log. It never calls reply.
            logChannel = CreateJSONMessageChannel("welratra.com/logging", delegate (JToken message, JSONMessageReplyHandler reply)
            {
                // Read dynamically, so a missing or mistyped field fails at run time when the
                // value is converted to string or int.
                dynamic logData = message;
                string tag = logData.tag;
                int logLevel = logData.level;
                string logMessage = logData.message;
                string formattedMessage = $"Flutter - {tag}: {logMessage}";

                // Levels follow the same 0-4 scale that GetDefaultFlutterLogLevelFromSourceLevel
                // sends to Flutter. Example: {"tag":"net","level":2,"message":"slow"} is logged as
                // a warning with the text "Flutter - net: slow". Any level outside 0-4 is logged
                // as an error.
                switch (logLevel)
                {
                    case 0:
                        {
                            LogManager.Logger.LogFatalError(formattedMessage);
                            break;
                        }
                    case 1:
                        {
                            LogManager.Logger.LogError(formattedMessage);
                            break;
                        }
                    case 2:
                        {
                            LogManager.Logger.LogWarning(formattedMessage);
                            break;
                        }
                    case 3:
                        {
                            LogManager.Logger.LogInformation(formattedMessage);
                            break;
                        }
                    case 4:
                        {
                            LogManager.Logger.LogDebug(formattedMessage);
                            break;
                        }
                    default:
                        {
                            LogManager.Logger.LogError(formattedMessage);
                            break;
                        }
                }
            });

            // Every branch that exists answers with success before returning. Any other method
            // name falls through, which makes the wrapper send not-implemented.
            controlChannel = CreateJSONMethodChannel("welratra.com/control", delegate (string method, JToken arguments, JSONMethodSuccessResultHandler success, JSONMethodErrorResultHandler error)
            {
                if (method == "getInitializationData")
                {
                    // The reply is sent before the window is shown, so Flutter has its theme and
                    // route data by the time it becomes visible.
                    success(GetInitializationData(initialRoute));

                    if (presentationMode == WindowPresentation.Modal)
                    {
                        // ShowDialog blocks until the window closes, so it is queued on the
                        // dispatcher instead of being run inside this native callback, which must
                        // return.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            parentWindow.ShowDialog();
                        }));
                    }
                    else
                    {
                        parentWindow.Show();
                    }
                }
                else if (method == "prepareForPush")
                {
                    success(null);
                }
                else if (method == "pushed")
                {
                    // Records that Flutter has shown the initial route. The other navigation
                    // events below are only acknowledged.
                    initialRoutePushed = true;
                    success(null);
                }
                else if (method == "prepareForPop")
                {
                    success(null);
                }
                else if (method == "popped")
                {
                    success(null);
                }
                else if (method == "prepareForFinalRoutePop")
                {
                    success(null);
                }
                else if (method == "finalRoutePopped")
                {
                    success(null);
                }
            });
        }

        private void CleanUp()
        {
            // Each handle is checked and zeroed, so a repeated call skips anything already
            // released.
            if (flutterNavigationChannel != IntPtr.Zero)
            {
                ReleaseMethodChannel(flutterNavigationChannel);
                flutterNavigationChannel = IntPtr.Zero;
            }

            if (logChannel != IntPtr.Zero)
            {
                // Handlers are cleared before their channels are released, so the stored callbacks
                // are not dropped while a channel can still call them.
                SetMessageChannelHandler(logChannel, null);
                ReleaseMessageChannel(logChannel);
                logChannel = IntPtr.Zero;
            }

            if (controlChannel != IntPtr.Zero)
            {
                SetMethodChannelHandler(controlChannel, null);
                ReleaseMethodChannel(controlChannel);
                controlChannel = IntPtr.Zero;
            }

            // Released after all three channels, so the channels are released while the controller
            // they were created on still exists.
            if (FlutterViewController != IntPtr.Zero)
            {
                FlutterNative.releaseViewController(FlutterViewController);
                FlutterViewController = IntPtr.Zero;
            }

            // Also drops reply and result callbacks for requests that were never answered.
            unmanagedChannelHandlers.Clear();
            unmanagedResponseHandlers.Clear();
        }

        /// <summary>
        /// Builds the single JSON object returned for getInitializationData. Values that come from
        /// window resources read as null or zero if parentWindow has been cleared.
        /// </summary>
        private JObject GetInitializationData(string initialRoute)
        {
            JObject initializationData = new JObject();
            initializationData.Add("textStyles", GetTextStyles());
            initializationData.Add("colors", GetColors());
            initializationData.Add("alphas", GetAlphas());
            initializationData.Add("dimensions", GetDimensions());
            initializationData.Add("strings", GetStrings());

            // Lets Flutter filter its own logs at the same level the desktop logger uses, on the
            // 0-4 scale.
            initializationData.Add("logLevel", GetDefaultFlutterLogLevelFromSourceLevel());

            initializationData.Add("initialRoute", initialRoute);
            initializationData.Add("crashlyticsEnabled", false);

            return initializationData;
        }

        /// <summary>
        /// The keys double as resource names. A style that cannot be found produces a null value
        /// under its key.
        /// </summary>
        private JObject GetTextStyles()
        {
            JObject styles = new JObject();
            styles.Add("title1", GetTextStyleForFont("title1"));
            styles.Add("title2", GetTextStyleForFont("title2"));
            styles.Add("title3", GetTextStyleForFont("title3"));
            styles.Add("callout", GetTextStyleForFont("callout"));
            styles.Add("body", GetTextStyleForFont("body"));
            styles.Add("bodyBold", GetTextStyleForFont("bodyBold"));
            styles.Add("subtitle", GetTextStyleForFont("subtitle"));
            styles.Add("subtitleBold", GetTextStyleForFont("subtitleBold"));
            styles.Add("caption", GetTextStyleForFont("caption"));
            styles.Add("captionBold", GetTextStyleForFont("captionBold"));
            styles.Add("button", GetTextStyleForFont("button"));
            return styles;
        }

        /// <summary>
        /// Only the style's own Setters are read, so values from a BasedOn style or from triggers
        /// are not picked up. If a setter appears more than once, the last one wins.
        /// </summary>
        private JObject GetTextStyleForFont(string styleName)
        {
            if (parentWindow != null)
            {
                Style foundStyle = (Style)parentWindow.TryFindResource(styleName);
                if (foundStyle != null)
                {
                    // Defaults if the style has no such setter: size 0 and weight 400, the
                    // OpenType value of Regular. A Bold setter would give 700.
                    double styleFontSize = 0;
                    int styleFontWeight = FontWeights.Regular.ToOpenTypeWeight();
                    foreach (SetterBase setter in foundStyle.Setters)
                    {
                        Setter styleSetter = setter as Setter;
                        if (styleSetter != null)
                        {
                            if (styleSetter.Property.Name == "FontSize")
                            {
                                styleFontSize = (double)styleSetter.Value;
                            }
                            else if (styleSetter.Property.Name == "FontWeight")
                            {
                                styleFontWeight = ((FontWeight)styleSetter.Value).ToOpenTypeWeight();
                            }
                        }
                    }

                    JObject textStyle = new JObject();
                    textStyle.Add("fontSize", styleFontSize);
                    textStyle.Add("fontWeight", styleFontWeight);
                    return textStyle;
                }
            }

            return null;
        }

        /// <summary>
        /// Each key is also the resource name of a SolidColorBrush in the window's resources, and
        /// each value is packed into one ARGB integer by GetColor.
        /// </summary>
        private JObject GetColors()
        {
            JObject colors = new JObject();
            colors.Add("background", GetColor("background"));
            colors.Add("backgroundSelected", GetColor("backgroundSelected"));
            colors.Add("backgroundHighlighted", GetColor("backgroundHighlighted"));
            colors.Add("backgroundModal", GetColor("backgroundModal"));
            colors.Add("backgroundSecondary", GetColor("backgroundSecondary"));
            colors.Add("backgroundSecondarySelected", GetColor("backgroundSecondarySelected"));
            colors.Add("textPrimary", GetColor("textPrimary"));
            colors.Add("textPrimarySelected", GetColor("textPrimarySelected"));
            colors.Add("textSecondary", GetColor("textSecondary"));
            colors.Add("textSecondarySelected", GetColor("textSecondarySelected"));
            colors.Add("iconPrimary", GetColor("iconPrimary"));
            colors.Add("iconPrimarySelected", GetColor("iconPrimarySelected"));
            colors.Add("iconSecondary", GetColor("iconSecondary"));
            colors.Add("iconSecondarySelected", GetColor("iconSecondarySelected"));
            colors.Add("buttonPrimaryBackground", GetColor("buttonPrimaryBackground"));
            colors.Add("buttonPrimaryForeground", GetColor("buttonPrimaryForeground"));
            colors.Add("buttonPrimaryOutline", GetColor("buttonPrimaryOutline"));
            colors.Add("buttonSecondaryBackground", GetColor("buttonSecondaryBackground"));
            colors.Add("buttonSecondaryForeground", GetColor("buttonSecondaryForeground"));
            colors.Add("buttonSecondaryOutline", GetColor("buttonSecondaryOutline"));
            colors.Add("buttonTertiaryBackground", GetColor("buttonTertiaryBackground"));
            colors.Add("buttonTertiaryForeground", GetColor("buttonTertiaryForeground"));
            colors.Add("buttonTertiaryOutline", GetColor("buttonTertiaryOutline"));
            colors.Add("controlPrimary", GetColor("controlPrimary"));
            colors.Add("controlPrimaryOutline", GetColor("controlPrimaryOutline"));
            colors.Add("controlSecondary", GetColor("controlSecondary"));
            colors.Add("controlSecondaryOutline", GetColor("controlSecondaryOutline"));
            colors.Add("cellImageBackground", GetColor("cellImageBackground"));
            colors.Add("cellSelected", GetColor("cellSelected"));
            colors.Add("playerControlPrimary", GetColor("playerControlPrimary"));
            colors.Add("playerControlPrimaryOutline", GetColor("playerControlPrimaryOutline"));
            colors.Add("playerControlSecondary", GetColor("playerControlSecondary"));
            colors.Add("playerControlSecondaryOutline", GetColor("playerControlSecondaryOutline"));
            colors.Add("playerTextPrimary", GetColor("playerTextPrimary"));
            colors.Add("playerTextSecondary", GetColor("playerTextSecondary"));
            colors.Add("playerIconPrimary", GetColor("playerIconPrimary"));
            colors.Add("playerIconSecondary", GetColor("playerIconSecondary"));
            colors.Add("tabBackground", GetColor("tabBackground"));
            colors.Add("tabItem", GetColor("tabItem"));
            colors.Add("tabItemActive", GetColor("tabItemActive"));
            colors.Add("divider", GetColor("divider"));
            colors.Add("loading1", GetColor("loading1"));
            colors.Add("loading2", GetColor("loading2"));
            colors.Add("overlay", GetColor("overlay"));
            colors.Add("confirm", GetColor("confirm"));
            colors.Add("inform", GetColor("inform"));
            colors.Add("warn", GetColor("warn"));
            colors.Add("stop", GetColor("stop"));

            colors.Add("brandDeprecatedRust", GetColor("brandDeprecatedRust"));
            colors.Add("brandDeprecatedSand", GetColor("brandDeprecatedSand"));
            colors.Add("brandDeprecatedRose", GetColor("brandDeprecatedRose"));
            colors.Add("brandDeprecatedSky", GetColor("brandDeprecatedSky"));
            colors.Add("brandDeprecatedPine", GetColor("brandDeprecatedPine"));
            colors.Add("brandBlack", GetColor("brandBlack"));
            colors.Add("brandWhite", GetColor("brandWhite"));
            colors.Add("brandGrey", GetColor("brandGrey"));
            colors.Add("brandAcid", GetColor("brandAcid"));
            colors.Add("brandSlate", GetColor("brandSlate"));
            colors.Add("brandJuniper", GetColor("brandJuniper"));
            colors.Add("brandLime", GetColor("brandLime"));
            colors.Add("brandSage", GetColor("brandSage"));
            colors.Add("brandMerlot", GetColor("brandMerlot"));
            colors.Add("brandOrange", GetColor("brandOrange"));
            colors.Add("brandRose", GetColor("brandRose"));
            colors.Add("brandMarine", GetColor("brandMarine"));
            colors.Add("brandGrape", GetColor("brandGrape"));
            colors.Add("brandTwilight", GetColor("brandTwilight"));

            return colors;
        }

        /// <summary>
        /// The resource must be a SolidColorBrush, or the cast throws. A missing resource gives a
        /// null brush, and reading its Color throws.
        /// </summary>
        private int GetColor(string colorName)
        {
            if (parentWindow != null)
            {
                SolidColorBrush colorBrush = (SolidColorBrush)parentWindow.TryFindResource(colorName);
                byte alpha = colorBrush.Color.A;
                byte red = colorBrush.Color.R;
                byte green = colorBrush.Color.G;
                byte blue = colorBrush.Color.B;
                // Packs the channels as 0xAARRGGBB. Each byte is promoted to int before shifting,
                // so an alpha of 128 or more sets the sign bit. Example: A=255, R=0x10, G=0x20,
                // B=0x30 gives 0xFF102030, which as an int is -15720400.
                return (alpha << 24) | (red << 16) | (green << 8) | blue;
            }
            else
            {
                // Only reached after CloseWindow. Zero is fully transparent black.
                return 0;
            }
        }

        /// <summary>
        /// Each resource must be a boxed double: a missing resource or another numeric type makes
        /// the cast throw. Without a window, each value is 0.
        /// </summary>
        private JObject GetAlphas()
        {
            JObject alphas = new JObject();
            alphas.Add("enabledAlpha", parentWindow != null ? (double)parentWindow.TryFindResource("enabledAlpha") : 0d);
            alphas.Add("pressedAlpha", parentWindow != null ? (double)parentWindow.TryFindResource("pressedAlpha") : 0d);
            alphas.Add("disabledAlpha", parentWindow != null ? (double)parentWindow.TryFindResource("disabledAlpha") : 0d);
            return alphas;
        }

        private JObject GetDimensions()
        {
            JObject dimensions = new JObject();
            dimensions.Add("liquidUnit", parentWindow != null ? (double)parentWindow.TryFindResource("liquidUnit") : 0d);
            return dimensions;
        }

        private JObject GetStrings()
        {
            JObject strings = new JObject();
            strings.Add("accessibility_show_password", "Hide password");
            strings.Add("accessibility_hide_password", "Show password");
            return strings;
        }

        /// <summary>
        /// Checks from most to least verbose and stops at the first level the logger has enabled.
        /// Example: debug off and information on gives Information, which maps to 3. If no level is
        /// enabled, Critical is kept and maps to 0.
        /// </summary>
        private int GetDefaultFlutterLogLevelFromSourceLevel()
        {
            SourceLevels currentSourceLevel = SourceLevels.Critical;
            if (LogManager.Logger.IsLoggingDebug)
            {
                currentSourceLevel = SourceLevels.Verbose;
            }
            else if (LogManager.Logger.IsLoggingInformation)
            {
                currentSourceLevel = SourceLevels.Information;
            }
            else if (LogManager.Logger.IsLoggingWarning)
            {
                currentSourceLevel = SourceLevels.Warning;
            }
            else if (LogManager.Logger.IsLoggingError)
            {
                currentSourceLevel = SourceLevels.Error;
            }
            else if (LogManager.Logger.IsLoggingFatalError)
            {
                currentSourceLevel = SourceLevels.Critical;
            }

            return GetDefaultFlutterLogLevelFromSourceLevel(currentSourceLevel);
        }

        /// <summary>
        /// Maps the five levels chosen above to Flutter's 0-4 scale, 0 being fatal and 4 debug. Any
        /// other SourceLevels value falls to the default case and returns 0.
        /// </summary>
        private int GetDefaultFlutterLogLevelFromSourceLevel(SourceLevels level)
        {
            int logLevel = 0;
            switch (level)
            {
                case SourceLevels.Critical:
                    {
                        logLevel = 0;
                        break;
                    }
                case SourceLevels.Error:
                    {
                        logLevel = 1;
                        break;
                    }
                case SourceLevels.Warning:
                    {
                        logLevel = 2;
                        break;
                    }
                case SourceLevels.Information:
                    {
                        logLevel = 3;
                        break;
                    }
                case SourceLevels.Verbose:
                    {
                        logLevel = 4;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return logLevel;
        }
    }
}
