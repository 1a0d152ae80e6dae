/*
 * Hosts a debug window that passes test settings typed by the user (operation delay, injected
 * failures, a listener cap) to a DebugViewModel held in the Debug dependency property, along with
 * XML-serializable truncation entry types. Each input's TextChanged event, Return key or reset
 * button leads into one Set method, which parses the text and calls the view model only when
 * parsing succeeds and the controls exist. The constructor registers the window with the Listener
 * singleton. Closing the window zeroes the delay and failure settings and then unregisters it.
 * IsDebugEnabled reads the configuration once and caches the result in a static field.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Welratra.Controller.Desktop.Properties;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using vm = Welratra.Controller.Desktop.SCLib.ViewModel;

namespace Welratra.Controller.Desktop.Debug {
    /// <summary>
    /// Truncation entry written as an "error" element by the XmlElement mapping on
    /// TextBlockTruncations.List.
    /// </summary>
    public class TextBlockTruncationError : TextBlockTruncation {
        /// <summary>
        /// The type check runs before base.Equals, so an error never equals a warning or a plain
        /// TextBlockTruncation, even if the base comparison would match.
        /// </summary>
        public override bool Equals(object obj) {
            TextBlockTruncationError that = obj as TextBlockTruncationError;

            if (that == null) {
                return false;
            }
            else
                return base.Equals(obj);
        }
        /// <summary>
        /// Delegates to the base hash, so objects that pass base.Equals still share a hash code.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
    
    /// <summary>
    /// Counterpart of the error entry, mapped to a "warning" element.
    /// </summary>
    public class TextBlockTruncationWarning : TextBlockTruncation {
        public override bool Equals(object obj) {
            TextBlockTruncationWarning that = obj as TextBlockTruncationWarning;

            if (that == null) {
                return false;
            }
            else
                return base.Equals(obj);
        }
        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
    
    /// <summary>
    /// The two XmlElement attributes make XmlSerializer write each entry as error or warning
    /// according to its runtime type and read each element back into the matching subclass.
    /// </summary>
    public class TextBlockTruncations {
        List<TextBlockTruncation> list = new List<TextBlockTruncation>();

        [System.Xml.Serialization.XmlElement(typeof(TextBlockTruncationError), ElementName = "error")]
        [System.Xml.Serialization.XmlElement(typeof(TextBlockTruncationWarning), ElementName = "warning")]
        public List<TextBlockTruncation> List {
            get { return this.list; }
            // Rejecting null keeps List non-null for callers and for the serializer.
            set {
                {
                    if (value == null) {
                        throw new InvalidOperationException();
                    }
                    else {
                        this.list = value;
                    }
                }
            }
        }
    }

    public partial class DebugConsole : Window, IDebugUser, IHouseholdStateUser, IListenerUser {
        /// <summary>
        /// Registered with default metadata, so Debug stays null until it is assigned, which is why
        /// the handlers check it before use.
        /// </summary>
        public static readonly DependencyProperty DebugProperty = DependencyProperty.Register("Debug", typeof(vm.DebugViewModel), typeof(DebugConsole), new UIPropertyMetadata());

        /// <summary>
        /// Null means the configuration has not been read yet; the first IsDebugEnabled access
        /// fills it.
        /// </summary>
        static bool? isDebugEnabled;
        vm.HouseholdState householdState;
        

        public DebugConsole() {
            InitializeComponent();
            // Paired with UnregisterUser in OnClosed.
            Listener.Singleton.RegisterUser(this);
        }
        protected override void OnClosed(EventArgs e) {
            // Make sure we always reset the delay when closing the console
            if (this.Debug != null) {
                // A delay of zero and failure counts of zero with a null name clear any injected
                // behaviour.
                this.Debug.SetOperationDelay(0);
                this.Debug.SetFailureConditions(0, 0, null);
            }
            Listener.Singleton.UnregisterUser(this);

            base.OnClosed(e);
        }

        public static bool IsDebugEnabled {
            get {
                // A missing "allow" key or an unparsable value such as "yes" caches false; "true"
                // or "True" caches true, because bool.TryParse ignores case.
                if (!DebugConsole.isDebugEnabled.HasValue) {
                    Dictionary<string, string> allow = Config.SelectOne("configuration/debugConsole");

                    string allowStr;

                    if (allow.TryGetValue("allow", out allowStr)) {
                        bool debugEnabled;

                        if (bool.TryParse(allowStr, out debugEnabled)) {
                            DebugConsole.isDebugEnabled = debugEnabled;
                        }
                        else {
                            DebugConsole.isDebugEnabled = false;
                        }
                    }
                    else {
                        DebugConsole.isDebugEnabled = false;
                    }
                }

                return DebugConsole.isDebugEnabled.Value;
            }
        }
        public vm.DebugViewModel Debug {
            get { return (vm.DebugViewModel)GetValue(DebugProperty); }
            set { SetValue(DebugProperty, value); }
        }
        public vm.HouseholdState HouseholdState {
            get {
                return this.householdState;
            }
            // Setting the state also enables or disables the whole window according to the
            // listener's network availability.
            set {
                this.householdState = value;

                IsEnabled = Listener.Singleton.IsNetworkAvailable;
            }
        }

        #region EventHandler members

        void refreshObjectCountButton_Click(object sender, RoutedEventArgs e) {
            if (this.Debug != null) {
                this.Debug.RefreshObjectCount();
            }
        }
        /// <summary>
        /// TextChanged fires on every keystroke, so the delay is applied as the user types; partial
        /// text that fails to parse is simply ignored.
        /// </summary>
        void delayOperations_TextChanged(object sender, TextChangedEventArgs e) {
            SetOperationDelay();
        }
        void delayOperations_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Return || e.Key == Key.Return) {
                SetOperationDelay();
            }
        }
        void resetDelayOperationsButton_Click(object sender, RoutedEventArgs e) {
            // Moves the slider back to 0, then reapplies whatever the delayOperations text holds.
            this.slider.Value = 0;
            SetOperationDelay();
        }
        void slider_MouseUp(object sender, MouseButtonEventArgs e) {
            SetOperationDelay();
        }

        /// <summary>
        /// The text is parsed as a double and truncated toward zero, so "2.9" sends 2. The control
        /// null checks guard against handlers that fire while InitializeComponent is still
        /// assigning fields.
        /// </summary>
        void SetOperationDelay() {
            double delayOperations;

            if (this.Debug != null && this.delayOperations != null && double.TryParse(this.delayOperations.Text, out delayOperations)) {
                this.Debug.SetOperationDelay((int)(delayOperations));
            }
        }
        void failNthOperation_TextChanged(object sender, TextChangedEventArgs e) {
            SetFailureConditions();
        }
        void failNthOperation_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Return || e.Key == Key.Return) {
                SetFailureConditions();
            }
        }
        void failNextNOperations_TextChanged(object sender, TextChangedEventArgs e) {
            SetFailureConditions();
        }
        void failNextNOperations_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Return || e.Key == Key.Return) {
                SetFailureConditions();
            }
        }
        void operationNames_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            SetFailureConditions();
        }
        /// <summary>
        /// Setting each Text can itself raise TextChanged and trigger partial updates; the final
        /// call sends the completed reset state.
        /// </summary>
        void resetFailOperationsButton_Click(object sender, RoutedEventArgs e) {
            this.failNthOperation.Text = "0";
            this.failNextNOperations.Text = "0";
            this.operationNames.SelectedIndex = 0;
            SetFailureConditions();
        }
        /// <summary>
        /// All three inputs must be valid together: for example "3", "2" and a selected name send
        /// SetFailureConditions(3, 2, name), while no selection or any non-integer text sends
        /// nothing.
        /// </summary>
        void SetFailureConditions() {
            if (this.Debug != null && this.failNthOperation != null && this.failNextNOperations != null && this.operationNames != null) {
                int nthFailure;
                int numConseqFailures;
                String nameToFail = this.operationNames.SelectedItem as string;

                if (int.TryParse(this.failNthOperation.Text, out nthFailure) && int.TryParse(this.failNextNOperations.Text, out numConseqFailures) && nameToFail != null) {
                    this.Debug.SetFailureConditions(nthFailure, numConseqFailures, nameToFail);
                }
            }
        }
        void maxListeners_TextChanged(object sender, TextChangedEventArgs e) {
            SetMaxListeners();
        }
        void maxListeners_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Return || e.Key == Key.Return) {
                SetMaxListeners();
            }
        }
        void resetMaxListenersButton_Click(object sender, RoutedEventArgs e) {
            this.maxListeners.Text = "0";

            SetMaxListeners();
        }
        /// <summary>
        /// Uses the same double parse and truncation as the delay, so "4.7" sets 4.
        /// </summary>
        void SetMaxListeners() {
            double maxListeners;

            if (this.Debug != null && this.maxListeners != null && double.TryParse(this.maxListeners.Text, out maxListeners)) {
                this.Debug.SetMaxListeners((int)(maxListeners));
            }
        }
        void clearArtworkButton_Click(object sender, RoutedEventArgs e) {
            if (this.Debug != null) {
                DebugViewModel.ClearArtworkCaches();
            }
        }
        void forceCrashButton_Click(object sender, RoutedEventArgs e) {
            // Throws on the UI thread; nothing in this handler catches it.
            throw new Exception("This is a forced exception");
        }
        void forceCrashSCLibButton_Click(object sender, RoutedEventArgs e) {
            // Unlike the other handlers, this one calls Debug without a null check.
            this.Debug.ForceCrash();
        }
        void forceContractFailureButton_Click(object sender, RoutedEventArgs e) {

        }
        void websocketPlaygroundButton_Click(object sender, RoutedEventArgs e) {
            // Owning the playground ties its lifetime and z-order to this console.
            new WebsocketPlayground { Owner = this }.Show();
        }
        void setMonkeyButton_Click(object sender, RoutedEventArgs e) {
            // Only sets the flag to true; nothing in this window clears it.
            SafeWelratraSettings.IsMonkey = true;
        }
        #endregion
    }
}
