/*
 * Fetches the details of one request, either for a given user or anonymously. Both methods parse a
 * single RequestDetailsModel, pass a 400 body on through ExceptionHelper, and reduce other
 * failures to a generic message.
 */
using CynoTo.Helpers;
using CynoTo.Models.Configuration;
using CynoTo.Models.Request;
using CynoTo.Services.Requests.Interface;
using CynoTo.Strings;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace CynoTo.Services.Requests
{
    public class RequestDetailsService : BaseService, IRequestDetailsService
    {
        public RequestDetailsService(ConfigurationModel configuration) : base(configuration)
        {
        }

        public async Task<RequestDetailsModel> GetRequestDetails(int idRequest, int idUser = 0)
        {
            // idUser defaults to 0, which is formatted into the URL like any other number. For
            // example, request 15 with no user fills the template with 15 and 0.
            HttpResponseMessage response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.RequestDetails, idRequest, idUser));
            
            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<RequestDetailsModel>(content);
            }
            else if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                throw new ExceptionHelper(response.StatusCode, await response.Content.ReadAsStringAsync());
            }
            else
            {
                throw new Exception(ErrorStrings.GeneralServiceError);
            }
        }

        public async Task<RequestDetailsModel> GetAnnonymousDetails(int idRequest)
        {
            // Only the request id is formatted in; no user id is sent to the anonymous endpoint.
            HttpResponseMessage response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.AnnonymousDetails, idRequest));
            
            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<RequestDetailsModel>(content);
            }
            else if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                // This uses the same 400 handling as GetRequestDetails, so callers get the
                // server's text in both cases.
                throw new ExceptionHelper(response.StatusCode, await response.Content.ReadAsStringAsync());
            }
            else
            {
                throw new Exception(ErrorStrings.GeneralServiceError);
            }
        }
    }
}
