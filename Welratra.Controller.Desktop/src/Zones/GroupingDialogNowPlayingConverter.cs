/*
 * Chooses one of three title objects for a multi-binding, based on the grouping state. It needs
 * exactly six values, and values[1] and values[3] must be bools and values[2] an int; otherwise it
 * throws ArgumentException. If no zones are selected or the TV-sound flag is set, it returns
 * values[4]. Otherwise a count above one returns values[5], and any other count returns values[0].
 * ConvertBack is not supported.
 */
using System;
using System.Windows;

namespace Welratra.Controller.Desktop.Zones
{
    using Utilities;

    public class GroupingDialogNowPlayingConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values.Length != 6) 
            {
                throw new ArgumentException("Six values are expected.", "values");
            }

            // values[0] - this is the objectString to return if no conditions are met

            object title1, title2, title, retType;

            title1 = values[0];
            title2 = values[5];

            bool noZonesSelected;

            if (values[1] is bool)
            {
                noZonesSelected = (bool)values[1];
            }
            else
            {
                throw new ArgumentException("value[1] should be a boolean (NoZonesSelected");
            }

            int count;   

            if (values[2] is int)
            {
                count = (int)values[2];
            }
            else
            {
                throw new ArgumentException("value[2] should be a int (ProposedZoneGroupViewModels.Count)");
            }

            bool tvSoundWithoutPlaybarSelected;

            if (values[3] is bool)
            {
                tvSoundWithoutPlaybarSelected = (bool)values[3];
            }
            else
            {
                throw new ArgumentException("value[3] should be a bool (TVSoundWithoutPlaybarSelected)");
            }

            // Example: both flags false with a count of 3 returns values[5]; with a count of 1 it
            // returns values[0]; if either flag is true, values[4] is returned whatever the count.
            if (noZonesSelected || tvSoundWithoutPlaybarSelected)
            {
                title = values[4];
                return title;
            }

            if (values[2] != null)
            {
                if (count > 1)
                {
                    return title2;
                }
            }

            retType = title1;
            return retType;
        }
        
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
