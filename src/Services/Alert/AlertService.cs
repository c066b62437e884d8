using CynoTo.Models.Alert;
using CynoTo.Models.Configuration;
using System.Net;
using Newtonsoft.Json;

namespace CynoTo.Services.Alert;

/// <summary>
/// Implementation of the alert service interface
/// </summary>
public class AlertService : BaseService, IAlertService
{
    /// <summary>
    /// Constructor that passes the configuration to the base service
    /// </summary>
    public AlertService(ConfigurationModel configuration) : base(configuration)
    {
    }

    /// <summary>
    /// Gets the current alert status from the backend API
    /// </summary>
    public async Task<AlertResponseModel> GetAlertAsync()
    {
        try
        {
            var response = await client.GetAsync("app/alert");
            
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var responseContent = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<AlertResponseModel>(responseContent);
            }
            else if (response.StatusCode == HttpStatusCode.NoContent)
            {
                return new AlertResponseModel { ShowAlert = false, AlertMessage = string.Empty };
            }
            else
            {
                return new AlertResponseModel { ShowAlert = false, AlertMessage = string.Empty };
            }
        }
        catch (Exception)
        {
            return new AlertResponseModel { ShowAlert = false, AlertMessage = string.Empty };
        }
    }
}
