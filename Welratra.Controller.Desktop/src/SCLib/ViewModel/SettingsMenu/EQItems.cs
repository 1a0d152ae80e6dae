/*
 * Equalizer rows whose value flows both ways. A user edit through UIValue is stored, announced and
 * passed to the library callback given at construction. SetValueFromSCLib records a value the
 * library reports without calling back, so that value is not sent to the library again. Slider and
 * text rows look up their strings as resources through the settings view model reached from
 * Listener.Singleton, and leave them null when any link in that chain is missing.
 */
using System;
using System.Collections.Generic;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu {

	/// <summary>
	/// The change checks use EqualityComparer&lt;T&gt;.Default, so assigning an equal value raises
	/// no notification and makes no library call.
	/// </summary>
	public class EQItem<T> : EQItem, System.ComponentModel.INotifyPropertyChanged where T : IEquatable<T> {
		private T uiValue;
		/// <summary>
		/// Called only from the UIValue setter, never from SetValueFromSCLib.
		/// </summary>
		private Action<T> setValueToSCLib;

		public EQItem(string headerStringId, bool isFirstInGroup, Action<T> methodToCallToSetValueToSCLib)
			: base(headerStringId, isFirstInGroup) {
			setValueToSCLib = methodToCallToSetValueToSCLib;
		}
		public T UIValue {
			get {
				return uiValue;
			}
			set {
				// Example: with uiValue 3, setting 3 does nothing; setting 5 stores 5, notifies,
				// then calls the callback with 5.
				if (!EqualityComparer<T>.Default.Equals(uiValue, value)) {
					uiValue = value;
					OnPropertyChanged("UIValue");
					setValueToSCLib(value);
				}
			}
		}

		/// <summary>
		/// For library reports: it updates and notifies but skips the callback, so a report is not
		/// written straight back.
		/// </summary>
		public virtual void SetValueFromSCLib(T value) {
			if (!EqualityComparer<T>.Default.Equals(uiValue, value)) {
				uiValue = value;
				OnPropertyChanged("UIValue");
			}
		}
	}

	public class EQSliderItem : EQItem<int> {

		public EQSliderItem(string headerStringId, bool isFirstInGroup, Action<int> methodToCallToSetValueToSCLib, int minLevel, int maxLevel,
			string automationStringId = null, string leftLabelStringId = null, string rightLabelStringId = null)
			: base(headerStringId, isFirstInGroup, methodToCallToSetValueToSCLib) {
			// Stored as given; nothing checks that min is below max or keeps UIValue inside the
			// range.
			this.MinLevel = minLevel;
			this.MaxLevel = maxLevel;

			OnPropertyChanged("MaxLevel");
			OnPropertyChanged("MinLevel");

			System.Windows.FrameworkElement resourceFinder = null;
			// Each link is checked because the root, its household or its settings view model may
			// be absent; with no finder, all three strings stay null.
			if (Listener.Singleton.Root != null
					&& Listener.Singleton.Root.Household != null
					&& Listener.Singleton.Root.Household.SettingsViewModel != null) {
				resourceFinder = Listener.Singleton.Root.Household.SettingsViewModel.ResourceFinder;
			}
			if (resourceFinder != null) {
				if (automationStringId != null) {
					// TryFindResource gives null for a missing key, and the as cast gives null for
					// a non-string resource, so a bad id leaves the text null instead of throwing.
					AutomationText = resourceFinder.TryFindResource(automationStringId) as string;
				}
				// Raised whenever a finder exists, even when the id was null and the value stays
				// null.
				OnPropertyChanged("AutomationText");
				if (leftLabelStringId != null) {
					LeftLabel = resourceFinder.TryFindResource(leftLabelStringId) as string;
				}
				OnPropertyChanged("LeftLabel");
				if (rightLabelStringId != null) {
					RightLabel = resourceFinder.TryFindResource(rightLabelStringId) as string;
				}
				OnPropertyChanged("RightLabel");
			}
		}

		/// <summary>
		/// MinLevel is the minimum slider value supported.
		/// </summary>
		public int MinLevel {
			get;
			// These auto-properties raise no notification when a subclass sets them later.
			protected set;
		}

		/// <summary>
		/// MaxLevel is the maximum slider value supported.
		/// </summary>
		public int MaxLevel {
			get;
			protected set;
		}

		/// <summary>
		/// AutomationText is string used by automation to identify other controls
		/// </summary>
		public string AutomationText {
			get;
			protected set;
		}

		/// <summary>
		/// LeftLabel is string appearing at the left end of the slider
		/// </summary>
		public string LeftLabel {
			get;
			protected set;
		}

		/// <summary>
		/// RightLabel is string appearing at the right end of the slider
		/// </summary>
		public string RightLabel {
			get;
			protected set;
		}
	}

	/// <summary>
	/// Same as EQSliderItem, but has ticks
	/// </summary>
	public class EQSliderTickedItem : EQSliderItem {
		private int tickCount;

		public int TickCount {
			get { return tickCount; }
			set {
				// Unlike UIValue, this notifies even when the count is unchanged.
				tickCount = value;
				OnPropertyChanged("TickCount");
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public EQSliderTickedItem(string headerStringId, bool isFirstInGroup, Action<int> methodToCallToSetValueToSCLib, int minLevel, int maxLevel,
			string automationStringId = null, string leftLabelStringId = null, string rightLabelStringId = null, int ticks = 0)
			: base(headerStringId, isFirstInGroup, methodToCallToSetValueToSCLib, minLevel, maxLevel, automationStringId, leftLabelStringId, rightLabelStringId) {
			// When the caller omits ticks, it is 0.
			this.TickCount = ticks;
		}
	}
	
	public class EQTextItem : EQItem {
		public EQTextItem(string headerStringId, bool isFirstInGroup, string textStringId)
			: base(headerStringId, isFirstInGroup) {
			System.Windows.FrameworkElement resourceFinder = null;
			if (Listener.Singleton.Root != null
					&& Listener.Singleton.Root.Household != null
					&& Listener.Singleton.Root.Household.SettingsViewModel != null) {
				resourceFinder = Listener.Singleton.Root.Household.SettingsViewModel.ResourceFinder;
			}
			if (resourceFinder != null) {
				if (textStringId != null) {
					// Same lookup as the slider strings: a missing key or a non-string resource
					// leaves TextString null.
					TextString = resourceFinder.TryFindResource(textStringId) as string;
				}
				OnPropertyChanged("TextString");
			}
		}

		/// <summary>
		/// Assigning it after construction raises no change notification.
		/// </summary>
		public string TextString { get; set; }
	}
}
