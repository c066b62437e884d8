namespace CynoTo.Enum
{
    /// <summary>
    /// Entries of the "More" menu; MoreHomeViewModel routes each by its value.
    /// </summary>
    public enum MorePagesEnum
    {
        OTHERS_SERVICE,
        CHANNELS_PAGE,
        OTHERS_CHANNELS,
        SQUARE_CHANNELS,
        DESCOMPLICA_PAGE,
        QNA_PAGE,
        TERM_OF_USE_PAGE,
        POLICY_OF_PRIVACY_PAGE,
        EVALUATE_APP_PAGE,
        ABOUT_APP_PAGE
    }
}
