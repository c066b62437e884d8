using CynoTo.Helpers;
using CynoTo.Models.Configuration;
using CynoTo.Strings;
using System.Net.Http;
using System.Threading.Tasks;

namespace CynoTo.Services.User
{
    /// <summary>
    /// Starts password recovery for an account by email address.
    /// </summary>
    public class PasswordService : BaseService, IPasswordService
    {
        public PasswordService(ConfigurationModel configuration) : base(configuration)
        {
        }

        public async Task RecoveryPassword(string email)
        {
            // The email goes into the URL encoded as a query value, and the request has no body.
            HttpResponseMessage response = await client.PostAsync(string.Format(configuration.BaseServicesEndpoints.PasswordRecovery, Uri.EscapeDataString(email)), null);

            if (!response.IsSuccessStatusCode)
            {
                // Every failure status is reported with the same fixed message; the server's body
                // is not read.
                throw new ExceptionHelper(response.StatusCode, ErrorStrings.PasswordRecoveryError);
            }
        }

    }
}
