using System.Globalization;

namespace CynoTo.Converters
{
    /// <summary>
    /// False for null or an empty string; a bool (such as HistoricModel.ExibeStatus) passes
    /// through; anything else is true.
    /// </summary>
    public class NullOrEmptyToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool flag)
                return flag;

            return !string.IsNullOrEmpty(value?.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
