/*
 * Fetches the sections for one content id. A 400 becomes an ExceptionHelper carrying the server's
 * body, and every other failure becomes a generic error.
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
    public class ContentService : BaseService, IContentService
    {
        public ContentService(ConfigurationModel configuration) : base(configuration)
        {

        }

        public async Task<List<SectionModel>> getSections(string id)
        {            
            // The id is placed into the endpoint template as given, without escaping, so
            // characters such as '/' or '?' in it change the URL that is requested.
            HttpResponseMessage response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.ContentService, id));

            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<SectionModel>>(content);                
            }
            else if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                // The 400 body is read and passed on unchanged, so the server's own message
                // reaches the caller.
                throw new ExceptionHelper(response.StatusCode, await response.Content.ReadAsStringAsync());
            }
            else
            {
                throw new Exception(ErrorStrings.GeneralServiceError);
            }
        }
    }
}
