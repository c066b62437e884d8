/*
 * Loads the list of cancellation reasons and posts a cancellation. Both calls share one error
 * rule: a 400 carries the server's body in an ExceptionHelper, and any other non-success becomes a
 * generic Exception.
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
    public class RequestCancelService : BaseService
    {
        public RequestCancelService(ConfigurationModel configuration) : base(configuration)
        {
        }

        public async Task<List<RequestCancelReasonModel>> GetReasons()
        {
            HttpResponseMessage response = await client.GetAsync(configuration.BaseServicesEndpoints.RequestCancelReasons);

            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                // A 2xx body of JSON null deserializes to null rather than an empty list.
                return JsonConvert.DeserializeObject<List<RequestCancelReasonModel>>(content);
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

        public async Task CancelRequest(CancelRequestModel request)
        {
            // Nulls and default values such as 0 or false are omitted from the body, so the server
            // sees those members as absent rather than as zero or false.
            JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore,
                DefaultValueHandling = DefaultValueHandling.Ignore
            };

            StringContent content = new StringContent(JsonConvert.SerializeObject(request, jsonSerializerSettings), System.Text.Encoding.UTF8, "application/json");
            
            // The body is posted as UTF-8 JSON; on success nothing is read or returned.
            HttpResponseMessage response = await client.PostAsync(configuration.BaseServicesEndpoints.RequestCancel, content);
            
            // A 400 passes on the server's body, like GetReasons; any other failure is reduced to a
            // generic message.
            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                throw new ExceptionHelper(response.StatusCode, await response.Content.ReadAsStringAsync());
            }
            else if (!response.IsSuccessStatusCode)
            {
                throw new Exception(ErrorStrings.GeneralServiceError);
            }
        }
    }
}
