/*
 * Loads the forms that describe a request type: a dynamic form, a fixed base form, and all request
 * data together. Each is one GET whose success body is parsed into a single model. Failures
 * differ. The dynamic form throws the generic error string, while the other two throw a plain
 * Exception whose message joins the status name and the server's body.
 */
using CynoTo.Helpers;
using CynoTo.Models.Configuration;
using CynoTo.Models.Request;
using CynoTo.Models.User;
using CynoTo.Strings;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CynoTo.Services.Requests
{
    public class RequestFormService : BaseService, IRequestFormService
    {
        public RequestFormService(ConfigurationModel configuration) : base(configuration)
        {
        }

        public async Task<RequestDynamicFormModel> GetRequestDynamicForm(int idRequest, string extra, bool isNewApp)
        {
            // extra is inserted unescaped, and isNewApp is formatted by bool.ToString, so the URL
            // holds True or False.
            HttpResponseMessage response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.RequestDynamicForm, idRequest, extra, isNewApp));
            
            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<RequestDynamicFormModel>(content);
            }
            else
            {
                throw new Exception(ErrorStrings.GeneralServiceError);
            }
        }

        public async Task<RequestFixedFormModel> GetRequestFixedForm(int idRequest, int content = 0)
        {
            // The parameter named content is a number for the template and defaults to 0. The
            // response text is kept in content2 so that it does not clash with that parameter.
            HttpResponseMessage response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.RequestBaseForm, idRequest, content));
            
            if (response.IsSuccessStatusCode)
            {
                var content2 = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<RequestFixedFormModel>(content2);
            }
            else
            {
                string status = response.StatusCode.ToString();
                string result = await response.Content.ReadAsStringAsync();
                // For example, a 404 with body x gives the message Erro:NotFound x, since
                // StatusCode.ToString() yields the enum name.
                throw new Exception("Erro:" + status + " " + result);
            }
        }

        /// <summary>
        /// Everything about a request type at once (flags, dynamic form, content), by its code.
        /// </summary>
        public async Task<RequestDataModel> GetAllRequestData(int idRequest, int content = 0)
        {
            HttpResponseMessage response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.RequestData, idRequest, content));

            if (response.IsSuccessStatusCode)
            {
                var content2 = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<RequestDataModel>(content2);
            }
            else
            {
                string status = response.StatusCode.ToString();
                string result = await response.Content.ReadAsStringAsync();
                throw new Exception("Erro:" + status + " " + result);
            }
        }
    }
}
