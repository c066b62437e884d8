/*
 * Sends new requests, complements and proximity requests as JSON, and uploads image files as
 * multipart form data. SaveFile and GetIntelligentOpening build the same multipart body: the file
 * bytes go in a part named image, with a content type picked from the file extension by
 * FileHelper.GetFileType. The save methods that return int read the new id from the plain-text
 * body. Most failures throw ExceptionHelper with status and body. SaveRequest throws a plain
 * Exception instead, and SaveFile returns an empty string without throwing.
 */
using CynoTo.Helpers;
using CynoTo.Models.Configuration;
using CynoTo.Models.Request;
using CynoTo.Services.Requests.Interface;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace CynoTo.Services.Requests
{
    public class RequestSaveService : BaseService, IRequestSaveService
    {
        public RequestSaveService(ConfigurationModel configuration) : base(configuration)
        {
        }

        public async Task<int> SaveRequest(RequestModel request)
        {
            // The request is serialized with default settings, so null and default members are
            // sent, unlike the survey, cancel and person updates that leave them out.
            StringContent content = new StringContent(JsonConvert.SerializeObject(request), System.Text.Encoding.UTF8, "application/json");

            HttpResponseMessage response = await client.PostAsync(configuration.BaseServicesEndpoints.SaveRequest, content);
            
            if (response.IsSuccessStatusCode)
            {
                // The body must be a bare integer, so 1234 gives 1234; a quoted or JSON-wrapped
                // value makes int.Parse throw a FormatException.
                return int.Parse(await response.Content.ReadAsStringAsync());
            }
            else
            {
                string status = response.StatusCode.ToString();
                string result = await response.Content.ReadAsStringAsync();
                // The message is the status name followed directly by the body with no separator,
                // for example BadRequest followed by the server text.
                throw new Exception(status + result);
            }
        }

        public async Task<string> SaveFile(string imagePath)
        {
            MultipartFormDataContent content = new MultipartFormDataContent();
            // The whole file is read into memory before sending; a missing path throws from
            // File.ReadAllBytes before any request is made.
            var byteArrayContent = new ByteArrayContent(File.ReadAllBytes(imagePath));

            byteArrayContent.Headers.ContentType = new MediaTypeHeaderValue(FileHelper.GetFileType(Path.GetExtension(imagePath)));

            content.Add(byteArrayContent, "image", Path.GetFileName(imagePath));

            HttpResponseMessage response = await client.PostAsync(configuration.BaseServicesEndpoints.SaveFile, content);

            if (response.IsSuccessStatusCode)
            {
               return await response.Content.ReadAsStringAsync();
            }

            // A failed upload is reported only by an empty string, so callers must check for it
            // instead of catching an exception.
            return "";
        }

        /// <summary>
        /// Sends a photo like SaveFile and returns the request types it may show; throws on failure.
        /// </summary>
        public async Task<List<IntelligentOpeningResult>> GetIntelligentOpening(string imagePath)
        {
            MultipartFormDataContent content = new MultipartFormDataContent();
            var byteArrayContent = new ByteArrayContent(File.ReadAllBytes(imagePath));

            byteArrayContent.Headers.ContentType = new MediaTypeHeaderValue(FileHelper.GetFileType(Path.GetExtension(imagePath)));

            content.Add(byteArrayContent, "image", Path.GetFileName(imagePath));

            HttpResponseMessage response = await client.PostAsync(configuration.BaseServicesEndpoints.IntelligentOpening, content);

            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<List<IntelligentOpeningResult>>(await response.Content.ReadAsStringAsync());
            }
            else
            {
                var result = await response.Content.ReadAsStringAsync();
                throw new ExceptionHelper(response.StatusCode, result);
            }
        }

        /// <summary>
        /// Backs an existing request; the body is the new protocol, as for SaveRequest.
        /// </summary>
        public async Task<int> SaveProximityRequest(SaveProximityRequestModel request)
        {
            StringContent content = new StringContent(JsonConvert.SerializeObject(request), System.Text.Encoding.UTF8, "application/json");

            HttpResponseMessage response = await client.PostAsync(configuration.BaseServicesEndpoints.SaveProximityRequest, content);

            if (response.IsSuccessStatusCode)
            {
                return int.Parse(await response.Content.ReadAsStringAsync());
            }
            else
            {
                var result = await response.Content.ReadAsStringAsync();
                throw new ExceptionHelper(response.StatusCode, result);
            }
        }

        public async Task<bool> SaveComplement(ComplementRequestModel complement)
        {
            StringContent content = new StringContent(JsonConvert.SerializeObject(complement), System.Text.Encoding.UTF8, "application/json");

            HttpResponseMessage response = await client.PostAsync(configuration.BaseServicesEndpoints.ComplementRequest, content);
            
            // The response body is not read on success. Since every failure throws, the method
            // only ever returns true.
            if (response.IsSuccessStatusCode)
            {
                return true;
            }
            else
            {
                var result = await response.Content.ReadAsStringAsync();
                throw new ExceptionHelper(response.StatusCode, result);
            }
        }
    }
}
