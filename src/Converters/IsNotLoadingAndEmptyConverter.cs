using System.Globalization;

namespace CynoTo.Converters
{
    /// <summary>
    /// Values [IsLoading, isEmpty]: true when loading has finished and the list is empty.
    /// </summary>
    public class IsNotLoadingAndEmptyConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values[0] is false && values[1] is true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
