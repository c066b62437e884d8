using System.Globalization;

namespace CynoTo.Converters
{
    /// <summary>
    /// Values [the Label itself, bool]: true when the flag is true and the Label has text.
    /// </summary>
    public class CombinedVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values[0] is Label label && !string.IsNullOrEmpty(label.Text) && values[1] is true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
