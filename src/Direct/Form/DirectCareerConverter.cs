using System;
using System.Globalization;
using System.Windows.Data;

namespace ValreVio.Direct.Form
{
	/// <summary>
	/// WPF value converter that turns an integer year count into text such as "3년", showing zero as
	/// an empty string; converting back throws.
	/// </summary>
	public class DirectCareerConverter : IValueConverter
    {
        public Object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null returns the integer 0 rather than a string, unlike the other paths, which
            // return text.
            if (value == null)
            { return 0; }

            // Unboxing cast; a non-int bound value throws InvalidCastException.
            int years = (int)value;

            return GetCareerValue(years);
        }

        public string GetCareerValue(int value)
        {
            string career = "";
            if (value == 0)
            {
                career = "";
            }
            else if(career != "신입")
            {
                career = (value).ToString() + "년";
            }
            return career;
        }

        public Object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
