/*
 * Creates an HttpClient for the configured base address with a 60-second timeout, and refuses
 * construction when the device lacks internet access. AddUserHeaders then sets the authorization
 * header from the saved user's token, or from a configured default token when no user is stored.
 */
using Newtonsoft.Json;
using System;
using CynoTo.Models.Configuration;
using CynoTo.Models.User;
using CynoTo.Strings;
using Microsoft.Maui.Networking;
using System.Net.Http;

namespace CynoTo.Services
{
    public class BaseService
    {
        public HttpClient client;
        public ConfigurationModel configuration;

        public BaseService(ConfigurationModel configuration)
        {
            this.configuration = configuration;
            // The check runs before the client is built, so without internet no instance exists.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                throw new Exception(ErrorStrings.InternetError);
            }
            client = new HttpClient()
            {
                BaseAddress = new Uri(configuration.BaseService.BaseAddress),
                Timeout = TimeSpan.FromSeconds(60),
            };
        }

        public void AddUserHeaders()
        {
            // When nothing is saved, the empty-string fallback deserializes to null, which selects
            // the default token.
            var user = JsonConvert.DeserializeObject<UserModel>(Microsoft.Maui.Storage.Preferences.Get(GeneralStrings.User, ""));
            string token;
            if (user == null) {
                token = configuration.BaseServicesEndpoints.RequestDefaultToken;
            }
            else {
                token = user.UserToken;
            }
            client.DefaultRequestHeaders.Add(GeneralStrings.Authorization, string.Format(GeneralStrings.Token, token));
        }
    }
}
