using Newtonsoft.Json;

namespace CynoTo.Models.Alert;

/// <summary>
/// Response model for the alert API endpoint
/// </summary>
public class AlertResponseModel
{
    /// <summary>
    /// Indicates whether the alert should be shown
    /// </summary>
    [JsonProperty("ShowAlert")]
    public bool ShowAlert { get; set; }

    /// <summary>
    /// The alert message to be displayed (empty string if no alert)
    /// </summary>
    [JsonProperty("AlertMessage")]
    public string AlertMessage { get; set; } = string.Empty;
}
