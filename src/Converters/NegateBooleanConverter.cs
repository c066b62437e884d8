namespace CynoTo.Converters
{
    /// <summary>
    /// The name IntelligentOpeningPageView uses for BoolReverseConverter.
    /// </summary>
    public class NegateBooleanConverter : BoolReverseConverter
    {
    }
}
