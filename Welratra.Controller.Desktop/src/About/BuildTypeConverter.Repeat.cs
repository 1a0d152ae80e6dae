/*
 * Returns one of three bound values chosen by the build type held in Version: value1 for Alpha
 * builds, value2 for Beta and value3 for Release.
 */
using System;
using System.Globalization;
using Welratra.Controller.Common;
using Welratra.Controller.Desktop.Utilities;
using Version = Welratra.Controller.Common.Version;

namespace Welratra.Controller.Desktop.About
{
    public class BuildTypeConverter : GenericThreeValueConverter<object, object, object, object>
    {
        public override object Convert(object value1, object value2, object value3, CultureInfo culture)
        {
            switch (Version.BuildType)
            {
                case BuildType.Alpha:
                    return value1;
                case BuildType.Beta:
                    return value2;
                case BuildType.Release:
                    return value3;
                default:
                    // Reached only when BuildType holds a value outside its three named members,
                    // such as a cast integer.
                    throw new InvalidOperationException("Impossible enum value");
            }
        }
    }
}
