/*
 * Negates a bound value into a bool for one-way bindings.
 */
using System.Globalization;

namespace CynoTo.Converters
{
    /// <summary>
    /// Negates a bool (Styles.xaml key "BoolReverseConverter").
    /// </summary>
    public class BoolReverseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything other than a boxed true, including null or a non-bool, yields true.
            return value is not true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
