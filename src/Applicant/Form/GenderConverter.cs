/*
 * Maps a bound value to an icon pack URI. A null value or the exact string "남" gives the first
 * path, and any other string gives the second. ConvertBack throws, so the binding must be one-way.
 */
using System;
using System.Windows.Data;

namespace ValreVio.Applicant.Form
{
    public class GenderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string imgPath = "pack://application:,,,/Images/Icon/man-large.png";
            string imgPath2 = "pack://application:,,,/Images/Icon/woman-large.png";

            if (value == null)
                return imgPath;
            // The hard cast throws InvalidCastException for a non-null value that is not a string.
            if ((string)value == "남")
                return imgPath;
            
            return imgPath2;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
