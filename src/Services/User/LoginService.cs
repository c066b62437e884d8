/*
 * Signs a user in, either with Basic credentials or through a browser single sign-on flow, and
 * signs out of both. Login and LoginGovBr set values in the inherited client's default headers, so
 * those values stay for every later request sent through that client. Server failures become an
 * ExceptionHelper carrying the status and the response body.
 */
using System;
using System.Security.Cryptography;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Maui.Authentication;
using CynoTo.Helpers;
using Newtonsoft.Json;
using CynoTo.Models.User;
using CynoTo.Models.Configuration;
using CynoTo.Strings;
using System.Net;
using System.Web;

namespace CynoTo.Services.User
{
    class LoginService : BaseService, ILoginService
    {
        public LoginService(ConfigurationModel configuration) : base(configuration)
        {

        }

        public async Task<UserModel> Login(string auth, string token)
        {
            // A second call on the same instance replaces the headers of the first.
            this.client.DefaultRequestHeaders.Remove(HeaderValueStrings.Authorization);
            this.client.DefaultRequestHeaders.Remove(HeaderValueStrings.FireBaseToken);
            // auth is placed into the Basic header template as given; no encoding is applied here.
            this.client.DefaultRequestHeaders.Add(HeaderValueStrings.Authorization, string.Format(HeaderValueStrings.Basic, auth));
            
            // The token header is only added when a token exists. Because it was removed first,
            // calling Login without a token leaves no stale token behind.
            if (!string.IsNullOrEmpty(token))
            {
                this.client.DefaultRequestHeaders.Add(HeaderValueStrings.FireBaseToken, token);
            }

            var response = await client.GetAsync(configuration.BaseServicesEndpoints.Login);

            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<UserModel>(content);
            }
            else
            {
                var content = await response.Content.ReadAsStringAsync();

                throw new ExceptionHelper(response.StatusCode, content);
            }
        }

        public async Task Logout(int idUser)
        {            
            // The user id goes into the logout URL; the body is read only on failure.
            var response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.AppLogout, idUser));

            if (!response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();

                throw new ExceptionHelper(response.StatusCode, content);
            }
        }

        public async Task<UserModel> LoginGovBr()
        {         
            // The callback URL is encoded so that it survives as one query value inside the
            // sign-on URL.
            string redirectUriEncoded = HttpUtility.UrlEncode(configuration.BaseServicesEndpoints.AppLoginCallback);
            string ssoUrl = string.Format(configuration.BaseServicesEndpoints.LoginGovBr, redirectUriEncoded);
            
            // Opens the sign-on page and waits until the browser returns to the callback URL; the
            // callback's query values end up in Properties.
            var authResult = await WebAuthenticator.AuthenticateAsync(new Uri(ssoUrl), new Uri(configuration.BaseServicesEndpoints.AppLoginCallback));
            
            string code = "";
            
            if (authResult.Properties.TryGetValue("code", out code))
            {
                client.DefaultRequestHeaders.Remove(HeaderValueStrings.Authorization);
                // Before the code is exchanged, the Authorization header is reset to the Basic
                // template with an empty value, replacing any credentials left by Login.
                client.DefaultRequestHeaders.Add(HeaderValueStrings.Authorization, string.Format(HeaderValueStrings.Basic, string.Empty));

                var response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.LoginGovBrMobile, HttpUtility.UrlEncode(code)));

                if (response.IsSuccessStatusCode)
                {
                    var content = await response.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<UserModel>(content);
                }
                else
                {
                    var content = await response.Content.ReadAsStringAsync();
                    throw new ExceptionHelper(response.StatusCode, content);
                }
            }
            else
            {
                // A callback without a code is reported as a 400 with the login-failure text, even
                // though no HTTP request was made.
                throw new ExceptionHelper(HttpStatusCode.BadRequest, ErrorStrings.LoginFail);
            }
        }

        public async Task LogoutGovBr()
        {
            string redirectUriEncoded = HttpUtility.UrlEncode(configuration.BaseServicesEndpoints.AppLoginCallback);
            string ssoUrl = string.Format(configuration.BaseServicesEndpoints.LogoutGovBr, redirectUriEncoded);
            // The result is discarded. The call only sends the browser to the logout page and
            // returns once the browser comes back to the callback.
            await WebAuthenticator.AuthenticateAsync(new Uri(ssoUrl), new Uri(configuration.BaseServicesEndpoints.AppLoginCallback));
        }
    }
}
