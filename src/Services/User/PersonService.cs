/*
 * Looks up a person by CPF and birth date or by email, updates a profile, and resolves a user-id
 * conflict. The two lookups return a UserModel on 200 and null on 204, and throw ExceptionHelper
 * with the body otherwise. The update and conflict calls serialize with null and default members
 * left out. The conflict call also rewrites the client's Authorization header before posting.
 */
using CynoTo.Helpers;
using CynoTo.Models.Configuration;
using CynoTo.Models.User;
using CynoTo.Strings;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace CynoTo.Services.User
{
    public class PersonService : BaseService, IPersonService
    {
        public PersonService(ConfigurationModel configuration) : base(configuration)
        {
        }

        public async Task<UserModel> GetPersonByCpf(string cpf, string birthDate)
        {
            // cpf and birthDate go into the template unescaped, unlike the email in the email
            // lookup.
            HttpResponseMessage response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.PersonByCpf, cpf, birthDate));

            // Only 200 is treated as a found person; a 204 means no match and gives null.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                string content = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<UserModel>(content);
            }
            else if (response.StatusCode == HttpStatusCode.NoContent)
            {
                return null;
            }
            else
            {
                string content = await response.Content.ReadAsStringAsync();
                throw new ExceptionHelper(response.StatusCode, content);
            }
        }

        /// <summary>
        /// Follows the same rules as the CPF lookup; the email is URL-encoded.
        /// </summary>
        public async Task<UserModel> GetPersonByEmail(string email)
        {
            HttpResponseMessage response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.PersonByEmail, Uri.EscapeDataString(email)));

            if (response.StatusCode == HttpStatusCode.OK)
            {
                string content = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<UserModel>(content);
            }
            else if (response.StatusCode == HttpStatusCode.NoContent)
            {                
                return null;
            }
            else
            {
                string content = await response.Content.ReadAsStringAsync();
                throw new ExceptionHelper(response.StatusCode, content);
            }
        }

        public async Task UpdatePerson(UserModel user)
        {
            // Members that are null or hold defaults such as 0 or false are dropped, so only set
            // fields reach the server, and a field cannot be cleared by sending null.
            JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore,
                DefaultValueHandling = DefaultValueHandling.Ignore
            };

            StringContent content = new StringContent(JsonConvert.SerializeObject(user, jsonSerializerSettings), System.Text.Encoding.UTF8, GeneralStrings.MediaTypeNamesJson);

            // user must not be null, since its IdUser is read for the URL. The id also appears in
            // the body unless it holds its default value.
            HttpResponseMessage response = await client.PutAsync(string.Format(configuration.BaseServicesEndpoints.UpdatePerson, user.IdUser), content);

            if (response.IsSuccessStatusCode)
            {
                return;
            }
            else if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                // Any 400 is reported as an email already in use, whatever the body says; the body
                // is never read.
                throw new ExceptionHelper(response.StatusCode, ErrorStrings.EmailAlreadyExists);
            }
            else
            {
                // Every other failure gets the profile-not-updated message together with the real
                // status.
                throw new ExceptionHelper(response.StatusCode, ErrorStrings.ProfileNotUpdated);
            }
        }

        public async Task<bool> ResolveConflictUserIdCarioca(ResolveConflictModel user)
        {
            // This replaces any Authorization value added to the shared client's default headers
            // before.
            client.DefaultRequestHeaders.Remove(GeneralStrings.Authorization);
            // The header is set to the Basic template from GeneralStrings, filled with an empty
            // value.
            client.DefaultRequestHeaders.Add(GeneralStrings.Authorization, string.Format(GeneralStrings.Basic, string.Empty));

            JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore,
                DefaultValueHandling = DefaultValueHandling.Ignore
            };

            StringContent content = new StringContent(JsonConvert.SerializeObject(user, jsonSerializerSettings), System.Text.Encoding.UTF8, GeneralStrings.MediaTypeNamesJson);

            HttpResponseMessage response = await client.PostAsync(configuration.BaseServicesEndpoints.ResolveConflictUser, content);

            // A failure throws with the server's body. The method returns true only after a 2xx
            // and never returns false.
            if (!response.IsSuccessStatusCode)
            {
                var contentErro = await response.Content.ReadAsStringAsync();
                throw new ExceptionHelper(response.StatusCode, contentErro);
            }

            return true;
        }
    }
}
