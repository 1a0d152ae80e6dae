/*
 * Bundles a browse data source with an unsigned item count so both travel together as event
 * arguments.
 */
using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class BrowseDataSourceEventArgs : EventArgs
    {
		public UInt32 NumberOfItems
		{
			get;
			set;
		}

		public SCIBrowseDataSource Sender
		{
			get;
			set;
		}
	}
}
