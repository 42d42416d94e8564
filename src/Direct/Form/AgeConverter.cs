/*
 * WPF value converter that shows an integer age as text and leaves it blank when the bound value
 * is null or zero, so an unset age displays nothing; it only converts one way.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ValreVio.Direct.Form
{
	public class AgeConverter : IValueConverter
    {
        public Object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            { return ""; }
            // Unboxing cast, so a bound value that is not a boxed int throws InvalidCastException.
            int age = (int)value;

            if (age == 0)
            {
                return "";
            }
            else
            {
                return age.ToString();
            }
        }

        public Object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
