/*
 * Reads the content behind several informational screens from configured endpoints and posts a
 * survey answer. Each read sends one GET through the inherited client. The list endpoints are
 * parsed with Newtonsoft into model lists, while the policy, terms and MoreDescomnplica endpoints
 * return the raw response text untouched. Any non-success status on a read ends in a plain
 * Exception that carries only the general error string, so the server's status and body are lost
 * there. The survey post instead keeps both in an ExceptionHelper.
 */
using CynoTo.Helpers;
using CynoTo.Models.Configuration;
using CynoTo.Models.More;
using CynoTo.Services.Requests;
using CynoTo.Strings;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace CynoTo.Services.More
{
    public class MoreService : BaseService, IMoreService
    {
        public MoreService(ConfigurationModel configuration) : base(configuration)
        {
        }

        public async Task<List<ChannelModel>> GetOthers()
        {
            // The endpoint is used as configured, with no formatting. A 2xx body is expected to be
            // a JSON array; a body of JSON null gives a null list rather than an empty one.
            HttpResponseMessage response = await client.GetAsync(configuration.BaseServicesEndpoints.MoreOtherChannels);
            
            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<ChannelModel>>(content);
            }
            else
            {
                throw new Exception(ErrorStrings.GeneralServiceError);
            }
        }

        public async Task<string> GetPolicy()
        {
            HttpResponseMessage response = await client.GetAsync(configuration.BaseServicesEndpoints.MorePolicy);
            
            if (response.IsSuccessStatusCode)
            {
                // The text is returned as received, so any markup or JSON in it is left for the
                // caller to interpret.
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                throw new Exception(ErrorStrings.GeneralServiceError);
            }
        }

        public async Task<string> GetDescomplica()
        {
            // This follows the same flow as GetPolicy, against the MoreDescomnplica endpoint.
            HttpResponseMessage response = await client.GetAsync(configuration.BaseServicesEndpoints.MoreDescomnplica);
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                throw new Exception(ErrorStrings.GeneralServiceError);
            }
        }

        public async Task<List<QnaModel>> GetQna()
        {
            HttpResponseMessage response = await client.GetAsync(configuration.BaseServicesEndpoints.MoreQna);
            
            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<QnaModel>>(content);
            }
            else
            {
                throw new Exception(ErrorStrings.GeneralServiceError);
            }
        }

        public async Task<List<SquareChannelsModel>> GetSquare()
        {
            HttpResponseMessage response = await client.GetAsync(configuration.BaseServicesEndpoints.MoreSquareChannels);
            
            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();

                // The body is parsed into SquareChannelsModel items; a malformed body throws from
                // JsonConvert rather than returning a partial list.
                return JsonConvert.DeserializeObject<List<SquareChannelsModel>>(content);
            }
            else
            {
                throw new Exception(ErrorStrings.GeneralServiceError);
            }
        }

        public async Task<string> GetTerms()
        {
            HttpResponseMessage response = await client.GetAsync(configuration.BaseServicesEndpoints.MoreTermsOfService);
            
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                throw new Exception(ErrorStrings.GeneralServiceError);
            }
        }

        public async Task SaveSurvey(SurveyModel model)
        {
            // Null members and members holding their type's default (0, false, null) are left out
            // of the JSON, so a survey field deliberately set to 0 or false is not sent at all.
            JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore,
                DefaultValueHandling = DefaultValueHandling.Ignore
            };

            StringContent content = new StringContent(JsonConvert.SerializeObject(model, jsonSerializerSettings), System.Text.Encoding.UTF8, "application/json");

            // The body is posted as UTF-8 application/json; a 2xx response ends the call without
            // reading the body.
            HttpResponseMessage response = await client.PostAsync(configuration.BaseServicesEndpoints.MoreSurvey, content);

            if (response.IsSuccessStatusCode)
            {
                return;
            }
            else
            {
                // Unlike the reads above, this failure keeps both the status code and the server's
                // body for the caller.
                var result = await response.Content.ReadAsStringAsync();
                throw new ExceptionHelper(response.StatusCode, result);
            }
        }
    }
}
