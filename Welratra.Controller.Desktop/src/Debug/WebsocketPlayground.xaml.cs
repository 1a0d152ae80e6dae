/*
 * Opens a websocket from a debug window, sends the typed text as UTF-8 bytes and shows whatever
 * comes back. The view model fills a property bag with a fixed URL and no protocols, creates a
 * WebsocketDelegate, registers itself as its callback and connects. The library then calls the
 * overridden handlers, which set Connected and Response. The window watches Connected and the text
 * box so that sending is enabled only while connected with non-empty text, and one button toggles
 * between connecting and disconnecting.
 */
namespace Welratra.Controller.Desktop.Debug
{
    using System;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using Welratra.Controller.Desktop.SCLib;
    using Welratra.SCLib.Interop;
    using System.ComponentModel;

    /// <summary>
    /// Serves both as the bindable data context and as the callback object the delegate reports to,
    /// so the websocket field is created in Connect and cleared only in onWebsocketDisconnected.
    /// </summary>
    public class WebsocketPlaygroundViewModel : SCIWebsocketCallbackSwigBase, INotifyPropertyChanged
    {
        private WebsocketDelegate websocket;
        private string response;

        public string Response
        {
            get { return this.response; }
            set
            {
                response = value;
                OnPropertyChanged("Response");
            }
        }
        private string message;

        public string Message
        {
            get { return this.message; }
            set
            {
                this.message = value;
                // Setting Message sends it at once: the text is encoded to UTF-8, copied into
                // unmanaged memory of exactly that length, passed to writeData and freed after the
                // call returns; "héllo" gives a 6-byte buffer, because é takes two bytes.
                var actualText = System.Text.Encoding.UTF8.GetBytes(message);
                var buffer = new DirectByteBuffer();
                buffer.buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(actualText.Length);
                buffer.bufferSize = (UInt32)actualText.Length;
                System.Runtime.InteropServices.Marshal.Copy(actualText, 0, buffer.buffer, actualText.Length);
                this.websocket.writeData(buffer);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer.buffer);
            }
        }

        private bool connected;

        public bool Connected
        {
            get { return connected; }
            set
            {
                connected = value;
                OnPropertyChanged("Connected");
            }
        }


        public void Connect()
        {
            var propertyBag = sclib.createPropertyBag();
            propertyBag.setStrProp(sclib.SCI_WS_URL, "wss://echo.websocket.org");
            propertyBag.setStrArrayProp(sclib.SCI_WS_PROTOCOLS, null);
            this.websocket = new WebsocketDelegate();
               // The callback is set before connect so that the connected, data and disconnected
               // events reach this object.
               this.websocket.setCallback(this);
               this.websocket.connect(propertyBag, null);
        }

        public void Disconnect()
        {
               // Does nothing when no websocket exists; the field is not cleared here but in the
               // disconnected callback.
               if (this.websocket != null)
               {
                   this.websocket.disconnect();
               }
        }
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region SCIWebsocketCallback
        public override void onWebsocketConnected(SCIWebsocketDelegate pSender)
        {
            this.Connected = true;
        }

        public override void onWebsocketDisconnected(SCIWebsocketDelegate pSender)
        {
            this.Connected = false;
            // The delegate is destroyed and the field emptied, so a later Connect builds a new
            // one.
            this.websocket.destroy();
            this.websocket = null;
        }

        public override void onWebsocketError(SCIWebsocketDelegate pSender)
        {
        }

        /// <summary>
        /// Text frames replace Response directly, as decoded binary frames do below.
        /// </summary>
        public override void receivedString(String sStr, SCIWebsocketDelegate pSender)
        {
            this.Response = sStr;
        }

        public override bool receivedData(DirectByteBuffer dataBuffer, SCIWebsocketDelegate pSender)
        {
            // Copies bufferSize bytes out of unmanaged memory into a managed array and decodes
            // them as UTF-8.
            byte[] arBytes = new byte[dataBuffer.bufferSize];
            System.Runtime.InteropServices.Marshal.Copy(dataBuffer.buffer, arBytes, 0, (int)dataBuffer.bufferSize);
            this.Response = System.Text.Encoding.UTF8.GetString(arBytes);
            return true;
        }
        #endregion
    }
    /// <summary>
    /// Interaction logic for WebsocketPlayground.xaml
    /// </summary>
    public partial class WebsocketPlayground : Window
    {
        private WebsocketPlaygroundViewModel playground;
        public WebsocketPlayground()
        {
            InitializeComponent();
            this.playground = new WebsocketPlaygroundViewModel();
            // Subscribes so the send button follows the connection state; OnClosing removes this
            // handler.
            this.playground.PropertyChanged += playground_PropertyChanged;
            this.DataContext = this.playground;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (this.playground != null)
            {
                this.playground.PropertyChanged -= playground_PropertyChanged;
            }
        }

        private void connectButton_Click(object sender, RoutedEventArgs e)
        {
            // Disconnects when Connected is true; otherwise starts a new connection.
            if (this.playground.Connected)
            {
                this.playground.Disconnect();
            }
            else
            {
                this.playground.Connect();
            }
        }

        private void sendButton_Click(object sender, RoutedEventArgs e)
        {
            this.playground.Message = this.messageText.Text;
        }

        private void messageText_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateSendButtonEnabled();
        }

        void playground_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Connected")
            {
                UpdateSendButtonEnabled();
            }
        }

        void UpdateSendButtonEnabled()
        {
            // For example, being connected with an empty box keeps the button disabled, and typing
            // one character enables it.
            this.sendButton.IsEnabled = this.playground.Connected && this.messageText.Text.Length > 0;
        }
    }
}
