/*
 * Builds a list of the wizard's unconfigured devices as display-name and id pairs, and passes the
 * chosen device's id back to the wizard. Building the list selects the first entry, so when
 * devices exist the wizard is told about one before the user picks anything. Each later choice
 * goes through the Selection setter, which forwards a device only when it is found in Devices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Welratra.SCLib.Interop;
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
	public class SetupWizardChooseConfigurePageItem : BodyTextAndTitlePageItem 
	{
		private SCISetupWizard wizard;
		private List<Device> devices;
		private Device selection;

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
		public SetupWizardChooseConfigurePageItem(SCISetupWizard wizard)
		{
			this.wizard = wizard;
			// Must come after the wizard is stored: populating reads the unconfigured devices from
			// it and, through Selection, sends the first id back to it.
			this.populateDevices();
			
			IsValid = true;
		}

		public List<Device> Devices
		{
			get { return devices; }
			set { devices = value; }
		}

		public Device Selection
		{
			get { return selection; }
			set
			{
				if (value != null)
				{
					selection = value;
					if (devices != null)
					{
						// A device that is not in the current list is still stored as the
						// selection but is not sent to the wizard.
						int index = devices.IndexOf(selection);
						if (wizard != null && index >= 0 && index < devices.Count)
						{
							wizard.setDeviceToConfigure(selection.Id);
						}
					}
				}
				else if (selection != null)
				{
					// A null assignment keeps the previous device: re-assigning it runs the
					// non-null branch again, which repeats the wizard call, and the change event
					// makes a bound view show that device once more.
					Selection = selection;
					OnPropertyChanged("Selection");
				}
			}
		}

		private void populateDevices()
		{
			devices = new List<Device>();

			Collection<SCIDevice> coll = new Collection<SCIDevice>(wizard.getUnconfiguredDevices());

			if (coll != null)
			{
				// Each unconfigured device becomes a Device with its title and id, in the order
				// the wizard returns them.
				foreach (SCIDevice device in coll)
				{
					Devices.Add(new Device(device.getTitle(), device.getID()));
				}
			}

			//Bubble an update to the devices collection
			OnPropertyChanged("Devices");

            //If there is anything in the collection, select the first one and bubble an update
            if (Devices != null && Devices.Count > 0)
			{
				Selection = Devices[0];
				OnPropertyChanged("Selection");
			}
		}

		public class Device
		{
			public Device(string displayName, string id)
			{
				this.DisplayName = displayName;
				this.Id = id;
			}
			
			public string DisplayName { get; private set; }

			public string Id { get; private set; }

			public override string ToString()
			{
 				// Controls that display a Device without a template show its display name.
 				return this.DisplayName;
			}
		}
	}
}
