/*
 * Lists one person's requests page by page, parsing the JSON list and mapping a 401 to a fixed
 * unauthorized message.
 */
using CynoTo.Helpers;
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
    public class MyRequestsService : BaseService
    {
        public MyRequestsService(ConfigurationModel configuration) : base(configuration)
        {
        }

        public async Task<List<MyRequestsModel>> GetMyRequests(int idPessoa, int page = 1, string filter = "", int size = 10)
        {
            // Template arguments go in the order id, page, size, filter. With the defaults,
            // GetMyRequests(7) fills them with 7, 1, 10 and an empty filter. The filter is not
            // escaped.
            HttpResponseMessage response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.MyRequestsList, idPessoa, page, size, filter));

            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<MyRequestsModel>>(content);
            }
            else if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                // The response body is dropped here; only the status and the fixed unauthorized
                // string reach the caller.
                throw new ExceptionHelper(response.StatusCode, ErrorStrings.Unauthorized);
            }
            else
            {
                throw new Exception(ErrorStrings.GeneralServiceError);
            }
        }
    }
}
