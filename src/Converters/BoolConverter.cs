/*
 * Normalizes a bound value to a strict bool for one-way bindings.
 */
using System.Globalization;

namespace CynoTo.Converters
{
    /// <summary>
    /// Passes a bool through unchanged (Styles.xaml key "BoolConverter").
    /// </summary>
    public class BoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, non-bool values and false all yield false; only a boxed true yields true.
            return value is true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
