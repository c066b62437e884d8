/*
 * Loads the app configuration, treating only a 200 as success.
 */
using CynoTo.Helpers;
using CynoTo.Models.Configuration;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace CynoTo.Services.User
{
    public class ConfigurationService : BaseService
    {
        public ConfigurationService(ConfigurationModel configuration) : base(configuration)
        {
        }

        public async Task<AppConfigurationModel> GetAppConfiguration()
        {
            HttpResponseMessage response = await client.GetAsync(configuration.BaseServicesEndpoints.AppConfiguration);

            // Only OK is parsed. Another 2xx such as 201 falls to the last branch and is thrown
            // with its body.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                string content = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<AppConfigurationModel>(content);
            }
            else if (response.StatusCode == HttpStatusCode.NoContent)
            {
                // A 204 has no body, so the exception carries just the status and an empty
                // message; callers can tell this case apart by the status.
                throw new ExceptionHelper(response.StatusCode, "");
            }
            else
            {
                string content = await response.Content.ReadAsStringAsync();
                throw new ExceptionHelper(response.StatusCode, content);
            }
        }
    }
}
