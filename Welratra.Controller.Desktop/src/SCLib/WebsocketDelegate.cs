/*
 * Implements the library's websocket delegate with WebSocketSharp. connect builds the socket from
 * the property bag's URL, subprotocol list and headers, sets up TLS validation for secure URLs and
 * opens the socket without blocking. Socket events are then posted to the synchronization context
 * captured at construction, where they reach the callback given through setCallback. Because each
 * posted lambda rereads the callback field when it runs, events queued before destroy are dropped.
 * For one connection type, a certificate chain that fails only at its end is accepted when the
 * security context approves the last certificate.
 */
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Cms;
using Welratra.SCLib.Interop;
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using WebSocketSharp;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Asn1.X509;

using Welratra.Controller.Desktop.Logging;

namespace Welratra.Controller.Desktop.SCLib
{
    class WebsocketDelegate : SCIWebsocketDelegateSwigBase
    {
        // Member variables
        private WebSocket socket = null;
        /// <summary>
        /// Null until setCallback runs, and null again after destroy; the event handlers skip
        /// posting while it is null.
        /// </summary>
        private SCIWebsocketCallback callback = null;
        /// <summary>
        /// The context that was current when the delegate was constructed; every callback runs
        /// through its Post, not on the socket's event thread.
        /// </summary>
        private SynchronizationContext syncContext = null;

        // Constructor - this was already on the correct thread
        public WebsocketDelegate()
        {
            // Save our UI thread
            syncContext = SynchronizationContext.Current;
        }

        //!< Connect the delegate, setting properties and connecting (non-blocking)
        public override void connect(SCIPropertyBag pWSProperties, SCISecurityContext pSecurityContext)
        {
            // Allows one socket per delegate: a second connect is logged and ignored, even after
            // disconnect, because disconnect keeps the socket.
            if (null != socket)
            {
                LogManager.Logger.LogError("Cannot call connect twice on the same delegate");
                return;
            }
    
            if (null == pWSProperties)
            {
                LogManager.Logger.LogError("Cannot call connect with no properties");
                return;
            }

            string url = pWSProperties.getStrProp(sclib.SCI_WS_URL);
            string protocols = getProtocols(pWSProperties);
            Dictionary<string, string> headers = getHeaders(pWSProperties);

            // The joined protocol string is split again on the same comma-and-space separator, so
            // a list of a and b becomes "a, b" and then the two entries again. An empty or missing
            // list uses the constructor without subprotocols.
            socket = (String.IsNullOrEmpty(protocols)) 
                     ? new WebSocket(url) 
                     : new WebSocket(url, protocols.Split(new[] { ", " }, StringSplitOptions.None));
            socket.OnOpen += websocket_Opened;
            socket.OnClose += websocket_Closed;
            socket.OnError += websocket_Error;
            socket.OnMessage += websocket_MessageReceived;
            socket.CustomHeaders = headers;
            // The security settings must be in place before ConnectAsync starts the handshake.
            handleWebsocketSecurity(socket, pWSProperties, pSecurityContext);
            socket.ConnectAsync();
        }

        private string getProtocols(SCIPropertyBag pWSProperties)
        {
            SCIStringArray protocolStrArray = pWSProperties.getStrArrayProp(sclib.SCI_WS_PROTOCOLS);
            string protocols = "";
            if (null != protocolStrArray)
            {
                StringBuilder sb = new StringBuilder();
                for (uint i = 0; i < protocolStrArray.size(); i++)
                {
                    sb.Append(protocolStrArray.getAt(i));
                    // The separator goes only between entries, so a single protocol gets none.
                    if (i < protocolStrArray.size() - 1)
                    {
                        sb.Append(", ");
                    }
                }
                protocols = sb.ToString();
            }

            return protocols;
        }

        private Dictionary<string, string> getHeaders(SCIPropertyBag pWSProperties)
        {
            Dictionary<string, string> headersMap = new Dictionary<string, string>();

            SCIPropertyBag headerPropBag = pWSProperties.getPropBagProp(sclib.SCI_WS_HEADERS);
            if (null != headerPropBag)
            {
                SCIStringArray keys = headerPropBag.getKeys();
                for (uint i = 0; i < keys.size(); ++i)
                {
                    string key = keys.getAt(i);
                    string value = headerPropBag.getStrProp(key);

                    // Dictionary.Add throws on a repeated key, so the keys in the bag must be
                    // distinct.
                    headersMap.Add(key, value);
                }
            }

            return headersMap;
        }

        //!< Disconnect the delegate. This function assumes only just one SCLib connection.
        //!<
        public override void disconnect()
        {
        	if (null != socket)
            {
                // Closing keeps the socket object and its handlers, so the close event still
                // reaches the callback; the socket stays non-null until destroy.
                socket.Close();
            }
        }

        //!< Destroy the delegate
        public override void destroy()
        {
        	// Does not close the socket; it only drops the callback and the event handlers, after
        	// which connect can be called again.
        	callback = null;
        	CleanupSocket();
        }
        
        //!< Set the callback
        public override void setCallback(SCIWebsocketCallback pCallback)
        {
            callback = pCallback;
        }

        //!< Sends a string data over the websocket
        public override void writeString(string sWrite)
        {
            if (null != socket)
            {
                socket.Send(sWrite);
            }
        }
        
        //!< Sends a data buffer over the websocket
        public override bool writeData(DirectByteBuffer dataBuffer)
        {
            // Copies bufferSize bytes from the native buffer into a managed array before sending;
            // this method does not free the native memory. Returns false only when there is no
            // socket.
            if (null != socket)
            {
                byte[] byteData = new byte[(int)dataBuffer.bufferSize];
                Marshal.Copy(dataBuffer.buffer, byteData, 0, (int)dataBuffer.bufferSize);
                socket.Send(byteData);

                return true;
            }

            return false;
        }
        
        //!< Websocket Delegates

        protected void websocket_Opened(object sender, EventArgs e)
        {
            if (null != callback)
            {
                syncContext.Post(o => { SCIWebsocketCallback cb = callback; if (null != cb) cb.onWebsocketConnected(this); }, null);
            }
        }

        protected void websocket_Closed(object sender, EventArgs e)
        {
            if (null != callback)
            {
                syncContext.Post(o => { SCIWebsocketCallback cb = callback; if (null != cb) cb.onWebsocketDisconnected(this); }, null);
            }
        }

        private void websocket_Error(object sender, ErrorEventArgs e)
        {
            // Logged on the socket's thread before posting; the error detail itself is not passed
            // to the callback.
            LogManager.Logger.LogError(e.Exception);
            if (null != callback)
            {
                syncContext.Post(o => { SCIWebsocketCallback cb = callback; if (null != cb) cb.onWebsocketError(this); }, null);
            }
        }

        protected void websocket_MessageReceived(object sender, MessageEventArgs e)
        {
            if (null != callback)
            {
                // Text frames are passed on as strings, binary frames are copied into native
                // memory for a DirectByteBuffer, and anything else is only logged.
                if (e.IsText)
                {
                    syncContext.Post(o => { SCIWebsocketCallback cb = callback; if (null != cb) cb.receivedString(e.Data, this); }, null);
                }
                else if (e.IsBinary)
                {
                    DirectByteBuffer dataBuffer = new DirectByteBuffer();
                    // A native copy is needed because DirectByteBuffer holds a pointer; for
                    // example, e.RawData of length 5 gives a 5-byte allocation with bufferSize 5.
                    dataBuffer.buffer = Marshal.AllocHGlobal(e.RawData.Length);
                    Marshal.Copy(e.RawData, 0, dataBuffer.buffer, e.RawData.Length);
                    dataBuffer.bufferSize = (uint)e.RawData.Length;

                    syncContext.Post(o => { SCIWebsocketCallback cb = callback; if (null != cb) cb.receivedData(dataBuffer, this); }, null);
                    // The free is posted after the receivedData post, so on a context that runs
                    // posts in order the buffer is still valid while the callback reads it. The
                    // free runs even if the callback was cleared.
                    syncContext.Post(o => Marshal.FreeHGlobal(dataBuffer.buffer), null);
                }
                else
                {
                    LogManager.Logger.LogError("Unable to process websocket message, not a string or bytes.");
                }
            }
        }
        
        //!< Helper functions

        private void CleanupSocket()
        {
            // Unhooks all four handlers so the dropped socket can no longer post to this delegate.
            if (null != socket)
            {
                socket.OnOpen -= websocket_Opened;
                socket.OnClose -= websocket_Closed;
                socket.OnError -= websocket_Error;
                socket.OnMessage -= websocket_MessageReceived;
                socket = null;
            }
        }

        private void handleWebsocketSecurity(WebSocket socket, SCIPropertyBag pWSProperties, SCISecurityContext pSecurityContext)
        {
            // Only secure (wss) URLs get TLS settings and a validation callback; plain connections
            // skip all of this.
            if (socket.IsSecure)
            {
                socket.SslConfiguration.EnabledSslProtocols = SslProtocols.Tls12;

                // Set to -1 when the property is absent; unless the value equals
                // SCI_WS_CLOUDQ_CONNECTION, validation takes the standard branch.
                SCIWebsocketConnectionType connectionType = (SCIWebsocketConnectionType)(-1);
                if (pWSProperties.doesPropExist(sclib.SCI_WS_CONNECTION_TYPE))
                {
                    connectionType = (SCIWebsocketConnectionType)Enum.ToObject(typeof(SCIWebsocketConnectionType), pWSProperties.getIntProp(sclib.SCI_WS_CONNECTION_TYPE));
                }

                // The lambda captures connectionType and pSecurityContext, so the security context
                // must stay usable until the handshake finishes.
                socket.SslConfiguration.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) =>
                {
                    bool isValid = false;
                    if (connectionType == SCIWebsocketConnectionType.SCI_WS_CLOUDQ_CONNECTION)
                    {
                        // For this connection type the only accepted error set is exactly
                        // RemoteCertificateChainErrors, which certificateChainIsValid then checks.
                        // No errors at all, a name mismatch or a null chain all fail.
                        if (chain != null && sslPolicyErrors == SslPolicyErrors.RemoteCertificateChainErrors)
                        {
                            isValid = certificateChainIsValid(chain, pSecurityContext);
                        }
                        else
                        {                        
                            LogManager.Logger.LogError("Validation failed, could not validate Welratra-signed certificate chain");
                            isValid = false;
                        }
                    }
                    else
                    {
                        // Other connections accept only a certificate with no policy errors of any
                        // kind.
                        if (sslPolicyErrors == SslPolicyErrors.None)
                        {
                            isValid = true;

                        }
                        else
                        {
                            LogManager.Logger.LogError("Validation failed, could not validate certificate");
                            isValid = false;
                        }
                    }

                    return isValid;
                }; 
            }
        }

        /// <summary>
        /// Accepts a chain only when its single status is PartialChain or UntrustedRoot and the
        /// security context validates the DER bytes of the last chain element. A chain that reports
        /// both UntrustedRoot and NotTimeValid has two status entries and is rejected.
        /// </summary>
        private bool certificateChainIsValid(X509Chain chain, SCISecurityContext pSecurityContext)
        {
            // Exactly one status entry means no other problem, such as expiry,
            // occurred alongside the root failure.
            if( chain.ChainElements.Count > 0 && chain.ChainStatus.Length == 1 )
            {
                //Check that validation fails because we could not verify the trust root
                if (chain.ChainStatus[0].Status == X509ChainStatusFlags.PartialChain
                 || chain.ChainStatus[0].Status == X509ChainStatusFlags.UntrustedRoot)
                {
                    //Check that the trust root is a Welratra root certificate and can pass
                    //other extension checks
                    byte[] trustRootCert = DotNetUtilities.FromX509Certificate(chain.ChainElements[chain.ChainElements.Count - 1].Certificate).GetEncoded();
                    // The encoded certificate is copied into SCIData because
                    // validateCertificateData takes library data, not a .NET certificate.
                    SCIData scBytes = SCIData.createSCIData();
                    scBytes.setBytes(trustRootCert, (uint)trustRootCert.Length);
                    if (pSecurityContext.validateCertificateData(scBytes))
                    {
                        return true;
                    }
                    else
                    {
                        LogManager.Logger.LogError("Validation failed, not a Welratra root certificate or extension checks failed");
                        return false;
                    }
                }
            }
            
            // Reached for an empty chain, for several status entries, or for any single status
            // other than the two accepted failures.
            LogManager.Logger.LogError("Error in certificate chain, validation failed");
            return false;
        }
    }
}
