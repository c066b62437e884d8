/*
 * Reads a request's history entries, the attachment list kept on the request itself, and the
 * attachment list of a single history entry. All three methods send one GET, parse the JSON body,
 * hand a 400 body to ExceptionHelper, and reduce any other failure to the generic error string.
 */
using CynoTo.Helpers;
using CynoTo.Models.Configuration;
using CynoTo.Models.Request;
using CynoTo.Services.Requests.Interface;
using CynoTo.Strings;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace CynoTo.Services.Requests
{
    public class RequestHistoricService : BaseService, IRequestHistoricService
    {
        public RequestHistoricService(ConfigurationModel configuration) : base(configuration)
        {
        }

        public async Task<List<RequestHistoricModel>> GetHistoric(int idRequest)
        {
            HttpResponseMessage response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.HistoricRequest, idRequest));
            
            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                // Each history item becomes a RequestHistoricModel; a body of JSON null yields
                // null instead of an empty list.
                return JsonConvert.DeserializeObject<List<RequestHistoricModel>>(content);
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

        public async Task<List<string>> GetRequestAttachments(int idRequest)
        {
            HttpResponseMessage response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.RequestAttachments, idRequest));
            
            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                // The attachments come back as plain strings, one per attachment, with no model
                // around them.
                return JsonConvert.DeserializeObject<List<string>>(content);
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

        public async Task<List<string>> GetHistoricAttachments(int idRequest, int? idHistoric)
        {
            // idHistoric may be null. string.Format writes a null argument as an empty string, so
            // the template's second slot is left empty rather than holding a number.
            HttpResponseMessage response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.HistoricAttachments, idRequest, idHistoric));
            
            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<string>>(content);
            }
            else if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                // As in the other two methods, a 400 passes the server's text through unchanged.
                throw new ExceptionHelper(response.StatusCode, await response.Content.ReadAsStringAsync());
            }
            else
            {
                throw new Exception(ErrorStrings.GeneralServiceError);
            }
        }
    }
}
