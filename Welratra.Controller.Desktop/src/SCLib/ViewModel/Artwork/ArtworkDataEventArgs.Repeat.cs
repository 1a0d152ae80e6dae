namespace Welratra.Controller.Desktop.SCLib.ViewModel.Artwork {
using System;
using System.Windows.Media.Imaging;

/// <summary>
/// Null AlbumArt with StillWorking set means wait for another event; null AlbumArt without it is
/// final.
/// </summary>
public class ArtworkDataEventArgs : EventArgs {
	/// <summary>
	/// May be null.
	/// </summary>
	public BitmapImage AlbumArt { get; set; }

	/// <summary>
	/// If true, <see cref="AlbumArt"/> is null because the image is
	/// still building.
	/// </summary>
	public bool StillWorking { get; set; }

	/// <summary>
	/// Indicates if this request resulted in a cache miss. When true, <see cref="AlbumArt"/> should be null.
	/// </summary>
	public bool CacheMiss { get; set; }

	/// <summary>
	/// The URL associated with this ArtworkData
	/// </summary>
	public string Url { get; set; }
}
}
