/*
 * Wraps an SCIArtworkData so its artwork result can be delivered through the ArtworkDataChanged
 * event. Data that is already ready gets no native subscription, and the event is raised right
 * after subscribing. Otherwise the sink subscribes to the sender and remembers that it did.
 * GenerateEventArgs decodes the sender's bytes into a frozen BitmapImage. A failed request or
 * empty data yields null AlbumArt.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Artwork {
using System;
using System.IO;
using System.Diagnostics.Contracts;
using System.Windows.Media.Imaging;

using Welratra.Controller.Desktop.Logging;
using Welratra.SCLib.Interop;

/// <summary>
/// Used to get the results from a SCIArtworkData object.  This is threading safe, e.g. the event is
/// guaranteed to be synchronized.  This object is also safe to create on any thread.
/// </summary>
public class ArtworkDataEventSink : EventSink<SCIArtworkData> {
	/// <summary>
	/// Triggered when Artwork data available.  This is also synchronized.
	/// </summary>
	public EventWrapper<ArtworkDataEventArgs, SCIArtworkData> ArtworkDataChanged { get; private set; }

	/// <summary>
	/// Set only when the data was not ready at subscribe time. It gates Unsubscribe and is reported
	/// as CacheMiss.
	/// </summary>
	private bool subscribed = false;

	public ArtworkDataEventSink(SCIArtworkData sender) : base(sender) {
		ArtworkDataChanged = new EventWrapper<ArtworkDataEventArgs, SCIArtworkData>(this) {
			EventId = sclib.SCIARTWORKDATA_ONARTWORKDATACHANGED_EVENT,
			GenerateEventArgs = GenerateEventArgs,
			ShouldSendOnSubscribe = false,
		};

		AddEventWrapper(ArtworkDataChanged);
	}

	[ContractInvariantMethod]
	private void ContractInvariants() {
	}

	protected override void Subscribe(SCIArtworkData sender) {
		if (sender.isReady()) {
			ArtworkDataChanged.SendImmediatelyAfterSubscribe = true;
		} else {
			subscribed = true;
			sender.subscribe(this);
		}
	}

	protected override void Unsubscribe(SCIArtworkData sender) {
		// Only a sender that was actually subscribed natively is unsubscribed.
		if (subscribed) {
			sender.unsubscribe(this);
		}
	}

	protected ArtworkDataEventArgs GenerateEventArgs(SCIArtworkData sender) {
		if (sender == null) {
			throw new InvalidOperationException("No sender passed into generate event args");
		}

		bool stillWorking = sender.isStillWorking();

		BitmapImage albumArt = null;
		string url = sender.getURL();

		// Decoding is skipped when the sender has failed, or when it is ready with zero bytes. In
		// both cases AlbumArt stays null.
		if (!sender.hasFailed() && !(sender.isReady() && sender.getSizeInBytes() == 0)) {
			if (sender.isReady()) {
				uint size = sender.getSizeInBytes();
				var data = new byte[size];
				sender.getData(data, size);

				// http://msdn.microsoft.com/en-us/library/system.windows.media.imaging.bitmapimage.urisource.aspx
				// BitmapCacheOption.OnLoad allows us to close streams and keep the image.
				var bitmapImage = new BitmapImage();
				try {
					// OnLoad makes EndInit decode the whole stream, so the image no longer needs
					// the stream afterwards.
					bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
					bitmapImage.BeginInit();
					MemoryStream stream = new MemoryStream(data);
					bitmapImage.StreamSource = stream;
					albumArt = bitmapImage;
				} catch (Exception e) {
					LogManager.Logger.LogInformation(m => m("Bitmap image could not be processed: {0}", e));
				} finally {
					try {
						bitmapImage.EndInit();
						// A frozen image can be handed to other threads, such as the UI thread.
						if (bitmapImage.CanFreeze) {
							bitmapImage.Freeze();
						}
					} catch (Exception e) {
						LogManager.Logger.LogInformation(m => m("Bitmap image could not be processed: {0}", e));
						// A decode failure during EndInit drops the image, so the event reports
						// null AlbumArt.
						albumArt = null;
						if (bitmapImage.StreamSource != null) {
							bitmapImage.StreamSource.Close();
						}
						// Only a FileFormatException, meaning the bytes are not a decodable image,
						// leads to clearFileData on the sender.
						if (e is FileFormatException) {
							sender.clearFileData();
						}
					}
				}
			}
		}

		// CacheMiss is true exactly when the sink had to wait for the data through a native
		// subscription.
		return new ArtworkDataEventArgs {
			AlbumArt = albumArt,
			StillWorking = stillWorking,
			CacheMiss = subscribed,
			Url = url,
		};
	}
}
}
