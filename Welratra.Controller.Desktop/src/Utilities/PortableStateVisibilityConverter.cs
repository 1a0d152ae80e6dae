using System;
using System.Globalization;
using System.Windows;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// This class is used to convert an SCIPortableDevice.ChargeState to a System.Window.Visibility.
    /// </summary>
    public sealed class PortableStateVisibilityConverter : GenericValueConverter<SCIPortableDevice.ChargeState,
        Visibility, bool>
    {
        /// <summary>
        /// Converts a SCIPortableDevice.ChargeState to a Visibility.
        /// </summary>
        /// <param name="value">The ChargeState to convert.</param>
        /// <param name="parameter">Denotes whether the state of charging should be inverted (True means invert, false means don't).</param>
        /// <param name="culture">Irrelevant.</param>
        /// <returns></returns>
        public override Visibility Convert(SCIPortableDevice.ChargeState value, bool parameter, CultureInfo culture)
        {
            // Only CHARGE_STATE_CHARGING counts as charging. Every other state, including unrecognised ones,
            // takes the not-charging side.
            var val = value == SCIPortableDevice.ChargeState.CHARGE_STATE_CHARGING;
            // With inversion, CHARGE_STATE_CHARGING gives Collapsed and any other state gives Visible.
            if (parameter)
                val = !val;

            // Collapsed rather than Hidden, so the element also gives up its layout space.
            return val ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Converts back (unused)
        /// </summary>
        /// <param name="value">value to convert back (unused)</param>
        /// <param name="parameter">parameter (unused)</param>
        /// <param name="culture">CultureInfo info (unused)</param>
        /// <returns>(unused)</returns>
        public override SCIPortableDevice.ChargeState ConvertBack(Visibility value, bool parameter, CultureInfo culture)
        {
            // Bindings using this converter must be OneWay. Any write-back throws.
            throw new InvalidOperationException("This converter is only for one-way bindings.");
        }

        /// <summary>
        /// Parses the parameter string.
        /// </summary>
        /// <param name="parameter">A string of the parameter to convert.</param>
        /// <returns>Converts to bool if possible, otherwise returns false.</returns>
        public override bool ParseParameterFromString(string parameter)
        {
            var parsed = false;
            // A null parameter or unparseable text such as "1" or "yes" yields false, meaning no
            // inversion. bool.TryParse accepts "True" or "false" in any case.
            if (null != parameter && !bool.TryParse(parameter, out parsed))
                parsed = false;

            return parsed;
        }
    }
}
