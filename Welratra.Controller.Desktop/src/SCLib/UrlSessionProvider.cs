/*
 * Carries out HTTP requests for the library using a WebClient subclass. startURLSession copies the
 * timeout, redirect rule and headers from the request, starts an asynchronous GET, POST, PUT or
 * DELETE, and passes the connection along as user state. The completion handlers read that state
 * back and route it to HandleURLSessionCompleted or HandleURLSessionError. Each of these fills a
 * response property bag, sets a result and calls the connection callback's sessionComplete, after
 * which the client is disposed. HTTP error statuses that surface as WebException are reported as
 * successful responses carrying their status code.
 */
using Welratra.SCLib.Interop;
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Threading;

using Welratra.Controller.Desktop.Logging;

namespace Welratra.Controller.Desktop.SCLib
{
    class UrlSessionProvider : SCIUrlSessionProviderSwigBase
    {
        public override void startURLSession(SCIUrlConnection connection)
        {
            // This is a process-wide setting, applied again on every session, that limits later
            // ServicePointManager connections to TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            UrlSessionWebClient webClient = new UrlSessionWebClient();

            SCIUrlRequest urlRequest = connection.getRequest();
            // UrlSessionWebClient uses this value as milliseconds, both for the request timeouts
            // and for its abort timer.
            webClient.Timeout = (int)urlRequest.getTimeout();
            webClient.AllowRedirects = urlRequest.allowRedirects();

	        // Set request headers
	        SCIPropertyBag headers = urlRequest.getHeaders();
            if (headers != null)
            {
                SCIStringArray headerKeys = headers.getKeys();
                for (uint i = 0; i < headerKeys.size(); ++i)
                {
                    string key = headerKeys.getAt(i);
                    string value = headers.getStrProp(key);

                    webClient.Headers.Add(key, value);
                }
            }

            // Bypasses both reading from and writing to the local cache, so every request goes to
            // the server.
            var policy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
            webClient.CachePolicy = policy;

            try
            {
                // A null URL throws ArgumentNullException and a malformed one throws
                // UriFormatException. Both are caught below and reported as Result_Error, because
                // neither is a WebException.
                Uri uri = new Uri(urlRequest.getUrl());
                switch (urlRequest.getMethod())
                {
                    case SCIUrlRequest.RequestMethod.RequestMethod_Get:
                        // The handler is attached before the call starts so it cannot miss
                        // completion. The connection travels as user state so the handler can find
                        // it.
                        webClient.DownloadDataCompleted += webClient_DownloadDataCompleted;
                        webClient.DownloadDataAsync(uri, connection);
                        break;
                    case SCIUrlRequest.RequestMethod.RequestMethod_Post:
                        webClient.UploadDataCompleted += webClient_UploadDataCompleted;
                        // The upload methods send an empty body; only the verb differs between
                        // POST, PUT and DELETE.
                        webClient.UploadDataAsync(uri, "POST", new byte[0], connection);
                        break;
                    case SCIUrlRequest.RequestMethod.RequestMethod_Put:
                        webClient.UploadDataCompleted += webClient_UploadDataCompleted;
                        webClient.UploadDataAsync(uri, "PUT", new byte[0], connection);
                        break;
                    case SCIUrlRequest.RequestMethod.RequestMethod_Delete:
                        webClient.UploadDataCompleted += webClient_UploadDataCompleted;
                        webClient.UploadDataAsync(uri, "DELETE", new byte[0], connection);
                        break;
                }
            }
            catch (ArgumentNullException ex)
            {
                // address parameter is null. 
                HandleURLSessionError(webClient, ex, connection);
                // No asynchronous call was started, so the client is disposed here rather than in
                // a completion handler.
                webClient.Dispose();
            }
            catch (UriFormatException ex)
            {
                // Invalid URI: The URI scheme is not valid.
                HandleURLSessionError(webClient, ex, connection);
                webClient.Dispose();
            }
        }

        public override void cancelURLConnection(SCIUrlConnection connection)
        {
            // We don't support this yet.
        }

        public override void endURLSession()
        {
            // We don't support this yet.
        }

        public override void clearCache()
        {
            // We don't support this yet.
        }

        /// <summary>
        /// Cancelled or failed downloads go to the error path; otherwise the body bytes go to the
        /// success path. Afterwards the handler is detached and the client disposed, which also
        /// stops its timeout timer.
        /// </summary>
        private void webClient_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            var webClient = (UrlSessionWebClient)sender;

            if (e.Cancelled || e.Error != null)
            {
                HandleURLSessionError(webClient, e.Error, (SCIUrlConnection)e.UserState);
            }
            else
            {
                HandleURLSessionCompleted(webClient, e.Result, (SCIUrlConnection)e.UserState);
            }

            webClient.DownloadDataCompleted -= webClient_DownloadDataCompleted;
            webClient.Dispose();
        }

        /// <summary>
        /// Uses the same routing as the download handler, with e.Result holding the response body
        /// of the upload.
        /// </summary>
        private void webClient_UploadDataCompleted(object sender, UploadDataCompletedEventArgs e)
        {
            var webClient = (UrlSessionWebClient)sender;

            if (e.Cancelled || e.Error != null)
            {
                HandleURLSessionError(webClient, e.Error, (SCIUrlConnection)e.UserState);
            }
            else
            {
                HandleURLSessionCompleted(webClient, e.Result, (SCIUrlConnection)e.UserState);
            }

            webClient.UploadDataCompleted -= webClient_UploadDataCompleted;
            webClient.Dispose();
        }

        /// <summary>
        /// Builds the success response from the status code, every response header copied by index
        /// and, when a body exists, the body bytes and the final URL after redirects. The response
        /// and result are set on the connection before sessionComplete, so the callback can read
        /// them.
        /// </summary>
        private void HandleURLSessionCompleted(UrlSessionWebClient webClient, byte[] resultData, SCIUrlConnection urlConnection)
        {
            SCIPropertyBag responsePropBag = sclib.createPropertyBag();
            // GetHttpStatusCode returns -1 when no response is available.
            responsePropBag.setIntProp(sclib.URL_RESULT_HTTP_RESULT, webClient.GetHttpStatusCode());

            //If we are getting the body, setup the body and the final URL (to detect redirect)
            if( resultData != null )
            {
                SCIData body = SCIData.createSCIData();
                body.setBytes(resultData, (uint)resultData.Length);
                responsePropBag.setObjProp(sclib.URL_RESULT_BODY, body);
                responsePropBag.setStrProp(sclib.URL_REQUEST_FINAL_URL, webClient.GetFinalUrl());
            }
            
            SCIPropertyBag headerPropBag = sclib.createPropertyBag();
            // The null check sits in the loop condition, so a client with no response headers
            // produces an empty header bag.
            for (int i = 0; webClient.ResponseHeaders != null && i < webClient.ResponseHeaders.Count; ++i)
            {
                headerPropBag.setStrProp(webClient.ResponseHeaders.Keys[i], webClient.ResponseHeaders[i]);
            }
            
            responsePropBag.setPropBagProp(sclib.URL_RESULT_HEADERS, headerPropBag);

            urlConnection.setResponse(responsePropBag);
            urlConnection.setResult(SCIUrlRequest.Result.Result_Success);
            urlConnection.getCallback().sessionComplete(urlConnection);
        }

        /// <summary>
        /// Starts from Result_Error with an empty response bag and upgrades it where it can. A
        /// WebException carrying an HTTP response becomes Result_Success with its status and
        /// headers but no body; for example, a 404 reaches the library as success with result 404.
        /// A timeout becomes Result_Timeout. Any other exception, such as the URI errors from
        /// startURLSession, stays Result_Error.
        /// </summary>
        private void HandleURLSessionError(UrlSessionWebClient webClient, Exception error, SCIUrlConnection urlConnection)
        {
            SCIUrlRequest.Result result = SCIUrlRequest.Result.Result_Error;
            SCIPropertyBag responsePropBag = sclib.createPropertyBag();

            if( error is WebException )
            {
                // The timer abort arrives here as a cancelled request rather than with Timeout
                // status, which is why the client's TimedOut flag is also checked below.
                var webException = (WebException)error;
                
                if( webException.Response is HttpWebResponse )
                {
                    // Some non-200 HTTP responses can throw WebException.  We will check the
                    // result of these and give a valid HTTP response instead of error.
                    result = SCIUrlRequest.Result.Result_Success;
                   
                    var response = (HttpWebResponse)webException.Response;
                    responsePropBag.setIntProp(sclib.URL_RESULT_HTTP_RESULT, (int)response.StatusCode);

                    SCIPropertyBag headerPropBag = sclib.createPropertyBag();
                    for (int i = 0; i < response.Headers.Count; ++i)
                    {
                        headerPropBag.setStrProp(response.Headers.Keys[i], response.Headers[i]);
                    }

                    responsePropBag.setPropBagProp(sclib.URL_RESULT_HEADERS, headerPropBag);
                }
                else if(webException.Status == WebExceptionStatus.Timeout || webClient.TimedOut)
                {
                    // Need to return UrlRequest_Timeout so that ABI doesn't automatically retry
                    // the request (which could result in the user entering the same credentials again)
                    result = SCIUrlRequest.Result.Result_Timeout;
                }
            }

            urlConnection.setResponse(responsePropBag);
            urlConnection.setResult(result);
            urlConnection.getCallback().sessionComplete(urlConnection);
        }

        /// <summary>
        /// Extends WebClient to apply per-request timeout and redirect settings. It keeps the last
        /// HttpWebRequest it created so that the status and final URL can be read after completion.
        /// </summary>
        private class UrlSessionWebClient : WebClient
        {
            private HttpWebRequest webRequest = null;
            private Timer timeoutTimer = null;

            public int? Timeout { get; set; }
            public bool? AllowRedirects { get; set; }

            /// <summary>
            /// Set when the request was aborted because Timeout passed, which the abort itself
            /// reports only as RequestCanceled.
            /// </summary>
            public bool TimedOut { get; private set; }

            /// <summary>
            /// Runs when WebClient creates the request. With a timeout set, it applies that value
            /// to both HttpWebRequest timeouts. It also starts a one-shot timer that, after the
            /// same number of milliseconds, sets TimedOut and aborts the request; disposing the
            /// client stops the timer.
            /// </summary>
            protected override WebRequest GetWebRequest(Uri uri)
            {
                webRequest = (HttpWebRequest)base.GetWebRequest(uri);
                if (Timeout != null)
                {
                    webRequest.Timeout = (int)Timeout;
                    webRequest.ReadWriteTimeout = (int)Timeout;

                    // HttpWebRequest.Timeout does not apply to BeginGetResponse/BeginGetRequestStream,
                    // which the async WebClient calls use.
                    var request = webRequest;
                    // Captured in a local so that the callback aborts this particular request even
                    // if the field is later replaced.
                    timeoutTimer = new Timer(state => { TimedOut = true; request.Abort(); }, null, (int)Timeout, System.Threading.Timeout.Infinite);
                }
                // When the request did not specify a redirect rule, the HttpWebRequest default is
                // kept.
                if (AllowRedirects != null) webRequest.AllowAutoRedirect = (bool)AllowRedirects;

                return webRequest;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && timeoutTimer != null) timeoutTimer.Dispose();
                base.Dispose(disposing);
            }

            /// <summary>
            /// Asks WebClient for the response of the stored request; returns -1 when no request
            /// was made or no response comes back.
            /// </summary>
            public int GetHttpStatusCode()
            {
                if (webRequest != null)
                {
                    var httpResponse = (HttpWebResponse)GetWebResponse(webRequest);
                    if (httpResponse != null)
                    {
                        return (int)httpResponse.StatusCode;
                    }
                }

                return -1;
            }

            /// <summary>
            /// Uses ResponseUri, which differs from the request URL after a followed redirect;
            /// returns an empty string when no response is available.
            /// </summary>
            public string GetFinalUrl()
            {
                if (webRequest != null)
                {
                    var httpResponse = (HttpWebResponse)GetWebResponse(webRequest);
                    if (httpResponse != null)
                    {
                        return httpResponse.ResponseUri.OriginalString;
                    }
                }

                return string.Empty;
            }
        }
    }
}
