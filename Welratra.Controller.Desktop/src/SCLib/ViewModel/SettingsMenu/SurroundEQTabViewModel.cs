using Welratra.Controller.Desktop.Logging;
using Welratra.SCLib.Interop;
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
	/// <summary>
	/// EventArgs for SoundbarEQ Changed event
	/// </summary>
	public class SoundbarEQEventArgs : EventArgs
	{
		/// <summary>
		/// AudioDelay
		/// </summary>
		public int AudioDelay { get; set; }

		/// <summary>
		/// SurroundEnabled
		/// </summary>
		public bool SurroundEnabled { get; set; }

		/// <summary>
		/// SurroundLevel
		/// </summary>
		public int SurroundLevel { get; set; }

		/// <summary>
		/// MusicSurroundLevel
		/// </summary>
		public int MusicSurroundLevel { get; set; }

		/// <summary>
		/// SurroundMode
		/// </summary>
		public int SurroundMode { get; set; }
	}

	/// <summary>
	/// SurroundEQTabViewModel. Implements the Surround settings used in the new soundbar equalizer.
	/// </summary>
	public class SurroundEQTabViewModel : TabViewModel
	{
		/// <summary>
		/// SurroundEQTabViewModel constructor.
		/// Handles Surround Enabled, Level, Mode
		/// </summary>
		/// <param name="household">SCIHousehold</param>
		public SurroundEQTabViewModel(SCIHousehold household)
		{
			m_household = household;
		}

		/// <summary>
		/// Handle UI changed (update).
		/// </summary>
		/// <returns>Success</returns>
		protected override bool OnItemUpdated()
		{
			// The device is looked up by the id from the browse item; a null id or unknown device
			// yields no EQ support.
			SCIDevice device = m_household.lookupDevice(DeviceId);
			// Items and subscriptions are rebuilt only when the device changes or no sink is
			// attached, so a same-device update keeps them.
			if (m_device != device || deviceEQEventSink == null)
			{
				m_device = device;

				// The old device's handlers are removed first, so a previous device cannot update
				// these items.
				if (deviceEQEventSink != null)
				{
					deviceEQEventSink.SurroundLevelChanged.Event -= SurroundLevelChanged;
					deviceEQEventSink.MusicSurroundLevelChanged.Event -= MusicSurroundLevelChanged;
					deviceEQEventSink.SurroundEnabledChanged.Event -= SurroundEnabledChanged;
					deviceEQEventSink.SurroundModeChanged.Event -= SurroundModeChanged;
					deviceEQEventSink = null;
				}

				SCIDeviceMusicEqualization deviceEQ = (device == null ? null : device.QueryInterface<SCIDeviceMusicEqualization>());
				if (deviceEQ != null)
				{
					// Items are built before subscribing, since the handlers write to them.
					SetUpSurroundEQItems(deviceEQ);

					deviceEQEventSink = new EQEventSink(deviceEQ);
					deviceEQEventSink.SurroundLevelChanged.Event += SurroundLevelChanged;
					deviceEQEventSink.MusicSurroundLevelChanged.Event += MusicSurroundLevelChanged;
					deviceEQEventSink.SurroundEnabledChanged.Event += SurroundEnabledChanged;
					deviceEQEventSink.SurroundModeChanged.Event += SurroundModeChanged;

					// Initial values are read after subscribing, so a change arriving in between
					// is not lost.
					SetSurroundEQInitialValues(deviceEQ);
				}
				else
				{
					// No sink is attached, so a later update for the same device retries this check.
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Reset the view model to initial state.
		/// </summary>
		public override void Invalidate()
		{
			IsModelValid = false;
			// m_device stays set; a later update for the same device resubscribes because the sink
			// is cleared.
			if (deviceEQEventSink != null)
			{
				deviceEQEventSink.SurroundLevelChanged.Event -= SurroundLevelChanged;
				deviceEQEventSink.MusicSurroundLevelChanged.Event -= MusicSurroundLevelChanged;
				deviceEQEventSink.SurroundEnabledChanged.Event -= SurroundEnabledChanged;
				deviceEQEventSink.SurroundModeChanged.Event -= SurroundModeChanged;
				deviceEQEventSink = null;
			}
			base.Invalidate();
		}

		/// <summary>
		/// The collection of surround EQ items.
		/// </summary>
		public ObservableCollection<EQItem> SurroundEQItems
		{
			get
			{
				if (this.surroundEQItems == null)
				{
					this.surroundEQItems = new ObservableCollection<EQItem>();
				}
				return this.surroundEQItems;
			}
		}

		/// <summary>
		/// Set the initial values for the Surround EQ items from the scLib.
		/// </summary>
		/// <param name="deviceEQ">SCIDeviceMusicEqualization</param>
		private void SetSurroundEQInitialValues(SCIDeviceMusicEqualization deviceEQ)
		{
			surroundEnabledItem.SetValueFromSCLib(deviceEQ.getSurroundEnabled());
			surroundLevelItem.SetValueFromSCLib(deviceEQ.getSurroundLevel());
			musicSurroundLevelItem.SetValueFromSCLib(deviceEQ.getMusicSurroundLevel());
			// Any nonzero mode reported by the device shows as the second list entry; zero shows
			// as the first.
			surroundModeItem.SetValueFromSCLib(new EQListSelectionItem
			{
				Index = (deviceEQ.getSurroundMode() == 0 ? 0 : 1)
			});
		}

		/// <summary>
		/// Sets up the Surround EQ items
		/// </summary>
		/// <param name="deviceEQ">SCIDeviceMusicEqualization</param>
		private void SetUpSurroundEQItems(SCIDeviceMusicEqualization deviceEQ)
		{
			// Items are recreated, not reused, so the fields below always point at the current
			// collection's entries.
			SurroundEQItems.Clear();
			surroundEnabledItem = new EQBooleanItem("IsSurroundEnabledHeader", true, SetSurroundEnabled, "IsSurroundEnabledLabel", "AutomationSurroundsEnabled");
			SurroundEQItems.Add(surroundEnabledItem);

			surroundLevelItem = new EQSliderItem("SurroundLevelHeader", true, SetSurroundLevel, SCIDeviceMusicEqualization.MIN_SURROUND_LEVEL, SCIDeviceMusicEqualization.MAX_SURROUND_LEVEL
				, "AutomationSurroundLevel", "LeftLabelMinus", "RightLabelPlus");
			SurroundEQItems.Add(surroundLevelItem);

			musicSurroundLevelItem = new EQSliderItem("MusicSurroundLevelHeader", true, SetMusicSurroundLevel, SCIDeviceMusicEqualization.MIN_SURROUND_LEVEL, SCIDeviceMusicEqualization.MAX_SURROUND_LEVEL
				, "AutomationMusicSurroundLevel", "LeftLabelMinus", "RightLabelPlus");
			SurroundEQItems.Add(musicSurroundLevelItem);

			EQTextItem textItem = new EQTextItem("SurroundModeHeader", true, "SurroundModeDescription");
			SurroundEQItems.Add(textItem);

			SCIStringArray items = sclib.createSCStringArray();
			System.Windows.FrameworkElement resourceFinder = null;
			if (Listener.Singleton.Root != null
				&& Listener.Singleton.Root.Household != null
				&& Listener.Singleton.Root.Household.SettingsViewModel != null)
			{
				resourceFinder = Listener.Singleton.Root.Household.SettingsViewModel.ResourceFinder;
			}
			// Without the settings view the mode list is empty.
			if (resourceFinder != null)
			{
				items.append(resourceFinder.TryFindResource("SurroundModeAmbient") as string);
				items.append(resourceFinder.TryFindResource("SurroundModeFull") as string);
			}
			// The mode list order must match the index mapping: index 0 is the first entry, any
			// other device mode is index 1.
			surroundModeItem = new EQListItem("SurroundModeHeader", false, SetSurroundMode, items);
			SurroundEQItems.Add(surroundModeItem);

			EQTextItem balanceLabel = new EQTextItem("SurroundBalanceLabel", true, "SurroundBalanceDescription");
			SurroundEQItems.Add(balanceLabel);

			// m_device is assumed non-null here; this is only reached after a device query
			// succeeded.
			EQActionItem actionItem = new EQActionItem(null, "SurroundBalanceButtonLabel", m_household.getSurroundBalanceSoundbarWizardAction(m_device.getID()));
			SurroundEQItems.Add(actionItem);
			// Balance controls show only when the device reports the configured but off state.
			if (!m_device.isSonarConfigured() || m_device.isSonarConfiguredAndOn())
			{
				balanceLabel.Visibility = Visibility.Collapsed;
				actionItem.Visibility = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// IsEnabled setter
		/// </summary>
		/// <param name="value">new value for SurroundEnabled</param>
		private void SetSurroundEnabled(bool value)
		{
			// The setters go through the sink's sender so writes always target the device
			// currently subscribed.
			if (deviceEQEventSink != null && deviceEQEventSink.Sender != null)
			{
				deviceEQEventSink.Sender.setSurroundEnabled(value);
			}
			else
			{
				LogManager.Logger.LogWarning("SetIsEnabled called with deviceEQEventSink == null");
			}
		}

		/// <summary>
		/// Event handler for SurroundEnabledChanged
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">SoundbarEQEventArgs</param>
		private void SurroundEnabledChanged(object sender, SoundbarEQEventArgs e)
		{
			if (this.surroundEnabledItem != null)
			{
				// A device report makes the item visible again even if it had been hidden.
				surroundEnabledItem.Visibility = Visibility.Visible;
				surroundEnabledItem.SetValueFromSCLib(e.SurroundEnabled);
			}
			else
			{
				LogManager.Logger.LogWarning("IsEnabledChanged called with subEnabledItem == null");
			}
		}

		/// <summary>
		/// SurroundLevel setter
		/// </summary>
		/// <param name="value">new value for SurroundLevel</param>
		private void SetSurroundLevel(int value)
		{
			if (deviceEQEventSink != null && deviceEQEventSink.Sender != null)
			{
				deviceEQEventSink.Sender.setSurroundLevel(value);
			}
			else
			{
				LogManager.Logger.LogWarning("SetSurroundLevel called with deviceEQEventSink == null");
			}
		}

		/// <summary>
		/// Event handler for SurroundLevelChanged
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">SoundbarEQEventArgs</param>
		private void SurroundLevelChanged(object sender, SoundbarEQEventArgs e)
		{
			if (this.surroundLevelItem != null)
			{
				surroundLevelItem.SetValueFromSCLib(e.SurroundLevel);
			}
			else
			{
				LogManager.Logger.LogWarning("SurroundLevelChanged called with surroundLevelItem == null");
			}
		}

		/// <summary>
		/// MusicSurroundLevel setter
		/// </summary>
		/// <param name="value">new value for MusicSurroundLevel</param>
		private void SetMusicSurroundLevel(int value)
		{
			if (deviceEQEventSink != null && deviceEQEventSink.Sender != null)
			{
				deviceEQEventSink.Sender.setMusicSurroundLevel(value);
			}
			else
			{
				LogManager.Logger.LogWarning("SetMusicSurroundLevel called with deviceEQEventSink == null");
			}
		}

		/// <summary>
		/// Event handler for MusicSurroundLevelChanged
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">SoundbarEQEventArgs</param>
		private void MusicSurroundLevelChanged(object sender, SoundbarEQEventArgs e)
		{
			if (this.musicSurroundLevelItem != null)
			{
				musicSurroundLevelItem.SetValueFromSCLib(e.MusicSurroundLevel);
			}
			else
			{
				LogManager.Logger.LogWarning("MusicSurroundLevelChanged called with musicSurroundLevelItem == null");
			}
		}

		/// <summary>
		/// SurroundMode setter
		/// </summary>
		/// <param name="value">new value for SurroundMode</param>
		private void SetSurroundMode(EQListSelectionItem value)
		{
			if (deviceEQEventSink != null && deviceEQEventSink.Sender != null)
			{
				// The list index is sent as the mode value.
				deviceEQEventSink.Sender.setSurroundMode(value.Index);
			}
			else
			{
				LogManager.Logger.LogWarning("SetSurroundMode called with deviceEQEventSink == null");
			}
		}

		/// <summary>
		/// Event handler for SurroundModeChanged
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">SoundbarEQEventArgs</param>
		private void SurroundModeChanged(object sender, SoundbarEQEventArgs e)
		{
			if (this.surroundModeItem != null)
			{
				// Also re-shows the mode list on any device mode report.
				surroundModeItem.Visibility = Visibility.Visible;
				surroundModeItem.SetValueFromSCLib(new EQListSelectionItem
				{
					Index = (e.SurroundMode == 0 ? 0 : 1)
				});
			}
			else
			{
				LogManager.Logger.LogWarning("SurroundModeChanged called with surroundModeItem == null");
			}
		}

		/// <summary>
		/// Handler for resetting SurroundEQTabViewModel to default values.
		/// </summary>
		public Action ResetHandler
		{
			get
			{
				return this.OnReset;
			}
		}

		/// <summary>
		/// Calls reset on DeviceMusicEqualization, which will cause changed notifications for all items.
		/// </summary>
		public void OnReset()
		{
			if (deviceEQEventSink != null && deviceEQEventSink.Sender != null)
			{
				// The device then reports each value through the change events, which refresh the
				// items.
				deviceEQEventSink.Sender.resetSurround();
			}
			else
			{
				LogManager.Logger.LogWarning("OnReset called with deviceEQEventSink == null");
			}
		}

		/// <summary>
		/// Set the household reference if it's changed.
		/// </summary>
		/// <param name="household">SCIHousehold</param>
		public void SetHousehold(SCIHousehold household)
		{
			if (m_household != household)
			{
				m_household = household;
				// The result is ignored, and a device already set up for this id is not rebuilt
				// even though the household changed.
				OnItemUpdated();
			}
		}

		private SCIHousehold m_household;
		private EQEventSink deviceEQEventSink;
		private SCIDevice m_device;
		private ObservableCollection<EQItem> surroundEQItems;
		private EQBooleanItem surroundEnabledItem;
		private EQSliderItem surroundLevelItem;
		private EQSliderItem musicSurroundLevelItem;
		private EQListItem surroundModeItem;
	}
}
