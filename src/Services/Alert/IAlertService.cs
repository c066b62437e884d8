using CynoTo.Models.Alert;

namespace CynoTo.Services.Alert;

/// <summary>
/// Interface for the alert service
/// </summary>
public interface IAlertService
{
    /// <summary>
    /// Gets the current alert status from the backend API
    /// </summary>
    /// <returns>Alert response model with ShowAlert and AlertMessage</returns>
    Task<AlertResponseModel> GetAlertAsync();
}
