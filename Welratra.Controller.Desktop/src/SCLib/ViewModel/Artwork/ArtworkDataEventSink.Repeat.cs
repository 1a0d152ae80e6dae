/*
 * Adapts a native artwork-data object to a .NET event that carries a decoded, frozen image. If the
 * data is already ready when a listener subscribes, no native subscription is made and the event
 * is sent right after subscribing. Otherwise the sink subscribes natively and remembers doing so,
 * and that flag is passed on as CacheMiss. GenerateEventArgs builds each event from the native
 * state and decodes the bytes into a BitmapImage when loading finished without failure.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Media.Imaging;
using Welratra.Controller.Desktop.Logging;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Artwork
{
    public class ArtworkDataEventSink : EventSink<SCIArtworkData>
    {
        public ArtworkDataEventSink( SCIArtworkData sender )
            : base( sender )
        {
            // ShouldSendOnSubscribe starts false; Subscribe switches on
            // SendImmediatelyAfterSubscribe only for data that is already ready.
            ArtworkDataChanged = new EventWrapper<ArtworkDataEventArgs, SCIArtworkData>( this )
                {
                    EventId = sclib.SCIARTWORKDATA_ONARTWORKDATACHANGED_EVENT,
                    GenerateEventArgs = GenerateEventArgs,
                    ShouldSendOnSubscribe = false
                };
            AddEventWrapper( ArtworkDataChanged );
        }

        public EventWrapper<ArtworkDataEventArgs, SCIArtworkData> ArtworkDataChanged
        {
            get;
            private set;
        }

        protected override void Subscribe( SCIArtworkData sender )
        {
            if ( sender.isReady() )
            {
                ArtworkDataChanged.SendImmediatelyAfterSubscribe = true;
            }
            else
            {
                // Recorded before subscribing so that Unsubscribe knows a native unsubscribe is
                // owed, and so that events report CacheMiss as true.
                subscribed = true;
                sender.subscribe( this );
            }
        }

        protected override void Unsubscribe( SCIArtworkData sender )
        {
            // Data that was ready at subscribe time was never subscribed natively, so there is
            // nothing to undo.
            if ( subscribed )
            {
                sender.unsubscribe( this );
            }
        }

        protected ArtworkDataEventArgs GenerateEventArgs( SCIArtworkData sender )
        {
            if ( sender == null )
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }
            bool stillWorking = sender.isStillWorking();

            BitmapImage albumArt = null;

            string url = sender.getURL();

            // Ready data of zero bytes counts as failed, so the byte copy below never runs with an
            // empty buffer.
            bool hasFailed = sender.hasFailed() || 
                ( sender.isReady() && sender.getSizeInBytes() == 0 );

            if (!hasFailed && sender.isReady() )
            {
                uint length = sender.getSizeInBytes();
                byte[] data = new byte[(uint)length];

                sender.getData( data, length );
                BitmapImage image = new BitmapImage();
                try
                {
                    // OnLoad decodes the whole image at EndInit, so the image no longer needs the
                    // stream afterwards.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.BeginInit();
                    MemoryStream stream = new MemoryStream( data );
                    image.StreamSource = stream;
                    albumArt = image;
                }
                catch ( ArgumentException arg )
                {
                    LogManager.Logger.LogInformation(m => m("Bitmap image could not be processed: {0}", arg));
                }
                catch ( NotSupportedException nse )
                {
                    LogManager.Logger.LogInformation(m => m("Bitmap image could not be processed: {0}", nse));
                }
                finally
                {
                    try
                    {
                        // EndInit sits in finally so initialisation is closed even after an
                        // exception above; decoding errors surface here and leave AlbumArt null.
                        // Freezing lets the image be used from threads other than the one that
                        // created it.
                        image.EndInit();
                        if ( image.CanFreeze )
                        {
                            image.Freeze();
                        }
                    }
                    catch ( NotSupportedException ex )
                    {
                        LogManager.Logger.LogInformation(m => m("Bitmap image could not be processed: {0}", ex));
                        albumArt = null;
                        if ( null != image.StreamSource )
                        {
                            image.StreamSource.Close();
                        }
                    }
                    catch ( ConfigurationErrorsException configException )
                    {
                        LogManager.Logger.LogInformation(m => m("Bitmap image could not be processed: {0}", configException));
                        albumArt = null;
                        if ( null != image.StreamSource )
                        {
                            image.StreamSource.Close();
                        }
                    }
                    catch ( FileFormatException fileFormatException )
                    {
                        LogManager.Logger.LogInformation(m => m("Bitmap image could not be processed: {0}", fileFormatException));
                        albumArt = null;
                        if ( null != image.StreamSource )
                        {
                            image.StreamSource.Close();
                        }
                        // A file format error is the only case that also clears the native file
                        // data, besides discarding the image.
                        sender.clearFileData();
                    }
                }
            }
            var eventArgs = new ArtworkDataEventArgs();
            eventArgs.AlbumArt = albumArt;
            eventArgs.StillWorking = stillWorking;
            // True only when this sink had to subscribe natively, that is, when the data was not
            // ready at subscribe time.
            eventArgs.CacheMiss = subscribed;
            eventArgs.Url = url;
            return eventArgs;
        }

        private bool subscribed;        
    }
}
