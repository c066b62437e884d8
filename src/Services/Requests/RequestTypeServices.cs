/*
 * Fetches the request types for a platform and maps a 401 to the fixed unauthorized message.
 */
using CynoTo.Models.Configuration;
using CynoTo.Models.Request;
using CynoTo.Strings;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace CynoTo.Services.Requests
{
    public class RequestTypeServices : BaseService, IRequestTypeServices
    {
        public RequestTypeServices(ConfigurationModel configuration) : base(configuration)
        {
            
        }

        public async Task<List<TopRequestModel>> GetRequestType(string platform)
        {
            // The second template argument is always false, which bool.ToString formats as False.
            HttpResponseMessage response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.RequestType, platform, false));
            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                // The body is parsed as a list of TopRequestModel; an unparsable body throws from
                // JsonConvert.
                return JsonConvert.DeserializeObject<List<TopRequestModel>>(content);
            }
            else if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                // ExceptionHelper is qualified with Helpers because this file does not import
                // CynoTo.Helpers.
                throw new Helpers.ExceptionHelper(response.StatusCode, ErrorStrings.Unauthorized);
            }
            else
            {
                throw new Exception(ErrorStrings.GeneralServiceError);
            }
        }
    }
}
