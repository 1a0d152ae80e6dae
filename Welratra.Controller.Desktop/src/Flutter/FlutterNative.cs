using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace Welratra.Controller.Desktop.Flutter
{
    /// <summary>
    /// Native entry points and callback signatures for the embedded UI engine. Every delegate
    /// passed in must stay referenced on the managed side for as long as native code may call it. A
    /// collected delegate leaves native code calling freed memory. All callbacks are Cdecl to match
    /// the native side, and all strings cross as UTF-16 through LPWStr.
    /// </summary>
    internal static class FlutterNative
    {
        /// <summary>
        /// FlutterEngine callback notifying observers that a platform message has been sent to the platform thread.
        /// </summary>
        /// <param name="message">String message.</param>
        /// <param name="replyObj">Opaque pointer to be used when invoking `replyCallback`</param>
        /// <param name="replyCallback">Callback function used to send a reply to this message, or null if no reply is expected.</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void JSONMessageChannelHandler(
            [MarshalAs(UnmanagedType.LPWStr)] string message,
            IntPtr replyObj,
            JSONMessageReplyCallback replyCallback
        );

        /// <summary>
        /// Invoked by message reply functions exposed by the API to send responses from the main message handler 
        /// callback to the sender of the message.
        /// </summary>
        /// <param name="replyObj">Opaque pointer given to the message channel callback.</param>
        /// <param name="reply">String reply, or null if no reply is requested.</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void JSONMessageReplyCallback(IntPtr replyObj, [MarshalAs(UnmanagedType.LPWStr)] string reply);

        /// <summary>
        /// Asynchronous reply used to acknowledge a channel message.
        /// This function should only be invoked once per message, to the channel returned by `createJSONMessageChannel`.
        /// </summary>
        /// <param name="reply"></param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void JSONMessageChannelReplyHandler([MarshalAs(UnmanagedType.LPWStr)] string reply);

        /// <summary>
        /// Callback to be invoked when a method call succeeds.
        /// Callback must be invoked on the same thread as the platform channel callback.
        /// </summary>
        /// <param name="resultObj">Opaque pointer given to the platform channel callback.</param>
        /// <param name="result">JSON message, or null if no reply is expected.</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void JSONMethodSuccessResultCallback(IntPtr resultObj, [MarshalAs(UnmanagedType.LPWStr)] string result);

        /// <summary>
        /// Callback to be invoked when a method call results in an error.
        /// Callback must be invoked on the same thread as the platform channel callback.
        /// </summary>
        /// <param name="resultObj">Opaque pointer given to the platform channel callback.</param>
        /// <param name="code">Error code, or null if no details are available.</param>
        /// <param name="message">Error message, or null if no message is available.</param>
        /// <param name="details">Error details, or null if no details are available.</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void JSONMethodErrorResultCallback(
            IntPtr resultObj,
            [MarshalAs(UnmanagedType.LPWStr)] string code,
            [MarshalAs(UnmanagedType.LPWStr)] string message,
            [MarshalAs(UnmanagedType.LPWStr)] string details);
        
        /// <summary>
        /// Callback to be invoked when a method isn't implemented in the client.
        /// Callback must be invoked on the same thread as the platform channel callback.
        /// </summary>
        /// <param name="resultObj">Opaque pointer given to the platform channel callback.</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void JSONMethodNotImplementedResultCallback(IntPtr resultObj);

        /// <summary>
        /// Invoked by method call method channel APIs, to send an implementation to be invoked when 
        /// a corresponding method is called from Dart.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void JSONMethodChannelHandler(
            [MarshalAs(UnmanagedType.LPWStr)] string method,
            [MarshalAs(UnmanagedType.LPWStr)] string arguments,
            IntPtr resultObj,
            JSONMethodSuccessResultCallback successCallback,
            JSONMethodErrorResultCallback errorCallback,
            JSONMethodNotImplementedResultCallback notImplementedCallback);

        /// <summary>
        /// Handlers given to invokeMethod, one for each outcome: a success with a JSON result, an
        /// error with code, message and details, or a method that is not implemented.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void JSONMethodChannelSuccessResultHandler([MarshalAs(UnmanagedType.LPWStr)] string result);

        /// <summary>
        /// Any of code, message or details may arrive as null.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void JSONMethodChannelErrorResultHandler(
            [MarshalAs(UnmanagedType.LPWStr)] string code,
            [MarshalAs(UnmanagedType.LPWStr)] string message,
            [MarshalAs(UnmanagedType.LPWStr)] string details);

        /// <summary>
        /// Takes no arguments; it only signals that the called method does not exist.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void JSONMethodChannelNotImplementedResultHandler();

        /// <summary>
        /// Takes no arguments and returns nothing, so failures are not reported here.
        /// </summary>
        [DllImport("WelratraFlutter.dll")]
        internal static extern void attachConsole();

        /// <summary>
        /// SizeParamIndex 3 makes nargs the element count of args, so nargs must equal args.Length.
        /// For example, two arguments need nargs 2. The returned handle is the controller passed to
        /// the other calls.
        /// </summary>
        [DllImport("WelratraFlutter.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr createFlutterEngineAndWindow(
            [MarshalAs(UnmanagedType.LPWStr)] string flutterDataPath, 
            [MarshalAs(UnmanagedType.LPWStr)] string entryPoint,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeParamIndex = 3)] string[] args,
            int nargs);

        /// <summary>
        /// Window handle of the view, for use with setFlutterViewParent.
        /// </summary>
        [DllImport("WelratraFlutter.dll")]
        internal static extern IntPtr getFlutterViewHwnd(IntPtr flutterController);

        /// <summary>
        /// Places the view's window under the given parent window handle.
        /// </summary>
        [DllImport("WelratraFlutter.dll")]
        internal static extern void setFlutterViewParent(IntPtr flutterController, IntPtr parent);

        /// <summary>
        /// Forwards a window message to the view. The native side sets handled, and the return
        /// value is the message result to use when handled is true.
        /// </summary>
        [DllImport("WelratraFlutter.dll")]
        internal static extern IntPtr flutterViewWindowProcedure(IntPtr flutterController, IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled);

        /// <summary>
        /// Releases the controller from createFlutterEngineAndWindow; the handle must not be used
        /// afterwards.
        /// </summary>
        [DllImport("WelratraFlutter.dll")]
        internal static extern void releaseViewController(IntPtr flutterController);

        /// <summary>
        /// The returned channel handle is used by setMessageChannelHandler, sendMessage and
        /// releaseMessageChannel. The handler delegate must outlive the channel.
        /// </summary>
        [DllImport("WelratraFlutter.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr createJSONMessageChannel(IntPtr flutterController, [MarshalAs(UnmanagedType.LPWStr)] string name, JSONMessageChannelHandler handler);

        /// <summary>
        /// Replaces the handler of an existing channel; the new delegate must stay referenced while
        /// the channel lives.
        /// </summary>
        [DllImport("WelratraFlutter.dll", CharSet = CharSet.Unicode)]
        internal static extern void setMessageChannelHandler(IntPtr channel, JSONMessageChannelHandler handler);

        /// <summary>
        /// Async function to send a 'message' to a channel.  The provided channel must be non-null.  The provided message and channel must not be null.
        /// If a response from Flutter is expected in response to this message, replyHandler will be invoked when it is received (on the main thread).  replyHandler may be null.
        /// </summary>
        [DllImport("WelratraFlutter.dll", CharSet = CharSet.Unicode)]
        internal static extern void sendMessage(IntPtr channel, [MarshalAs(UnmanagedType.LPWStr)] string message, JSONMessageChannelReplyHandler replyHandler);

        /// <summary>
        /// Pairs with createJSONMessageChannel; the channel must not be used after this call.
        /// </summary>
        [DllImport("WelratraFlutter.dll")]
        internal static extern void releaseMessageChannel(IntPtr channel);

        /// <summary>
        /// The returned channel handle is used by setMethodChannelHandler, invokeMethod and
        /// releaseMethodChannel. The handler delegate must outlive the channel.
        /// </summary>
        [DllImport("WelratraFlutter.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr createJSONMethodChannel(IntPtr flutterController, [MarshalAs(UnmanagedType.LPWStr)] string name, JSONMethodChannelHandler handler);

        /// <summary>
        /// Replaces the method handler of an existing channel; the new delegate must stay
        /// referenced while the channel lives.
        /// </summary>
        [DllImport("WelratraFlutter.dll", CharSet = CharSet.Unicode)]
        internal static extern void setMethodChannelHandler(IntPtr channel, JSONMethodChannelHandler handler);

        /// <summary>
        /// The three result handlers are kept by native code until the call resolves. They must
        /// stay referenced at least that long.
        /// </summary>
        [DllImport("WelratraFlutter.dll", CharSet = CharSet.Unicode)]
        internal static extern void invokeMethod(
            IntPtr channel,
            [MarshalAs(UnmanagedType.LPWStr)] string method,
            [MarshalAs(UnmanagedType.LPWStr)] string arguments,
            JSONMethodChannelSuccessResultHandler successHandler,
            JSONMethodChannelErrorResultHandler errorHandler,
            JSONMethodChannelNotImplementedResultHandler notImplementedHandler);

        /// <summary>
        /// Pairs with createJSONMethodChannel; the channel must not be used after this call.
        /// </summary>
        [DllImport("WelratraFlutter.dll")]
        internal static extern void releaseMethodChannel(IntPtr channel);
    }
}
