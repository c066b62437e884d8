/*
 * Reports whether a bound count is zero, for empty-state views.
 */
using System.Globalization;

namespace CynoTo.Converters
{
    /// <summary>
    /// True when a collection's Count is 0.
    /// </summary>
    public class IsEmptyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed int 0 matches; null, a long 0 or the collection itself yields false.
            return value is 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
