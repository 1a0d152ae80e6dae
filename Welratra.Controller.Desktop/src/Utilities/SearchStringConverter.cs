namespace Welratra.Controller.Desktop.Utilities
{
    using System;
    using System.Windows.Data;

    class SearchStringConverter : IMultiValueConverter
    {
        #region Member Functions

        /// <summary>
        /// This is the main public method of this class.  It takes a format string, a search index value and a search query, trims and
        /// shortens the search index value and formats all of them into an accessibility string.
        /// </summary>
        /// <param name="values">Array of three strings: one is the format by which to evaluate the following two, the search index value and search query (user input).</param>
        /// <returns>Formatted accessibility string.</returns>
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Expects exactly three strings: the format, the value as {0} and the query as {1}.
            // Any other count, or any entry that is not a string, yields an empty string. A format
            // with placeholders beyond {1} makes String.Format throw FormatException.
            if (values != null && values.Length == 3)
            {
                string format = values[0] as string;
                string value = values[1] as string;
                string query = values[2] as string;

                if (format != null && value != null && query != null)
                {
                    // Trim the value so that the tooltip does not display whitespace.
                    value = value.Trim();

                    // Shorten a long value so that it does not hide the rest of the tooltip's text.
                    if (value.Length > 75)
                    {
                       // Trimming again keeps the cut from ending in whitespace before the
                       // ellipsis. For example, a 100-character value becomes at most 75
                       // characters plus "...", 78 in all.
                       value = value.Substring(0, 75).Trim();
                       value += "...";
                    }
                    // Evaluate the format string as required.
                    return String.Format(format, value, query);
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
        #endregion
    }
}
