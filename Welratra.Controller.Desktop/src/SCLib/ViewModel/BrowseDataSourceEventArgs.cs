/*
 * Event data that pairs an item count with the browse data source that raised it.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
	using Welratra.SCLib.Interop;
	using System;

	public class BrowseDataSourceEventArgs : EventArgs
	{
		public uint NumberOfItems { get; set; }
		public SCIBrowseDataSource Sender { get; set; }
	}
}
