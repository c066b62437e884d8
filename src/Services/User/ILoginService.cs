/*
 * Declares login from an auth value and a token; the returned user may be null.
 */
using CynoTo.Models.User;
using System.Threading.Tasks;

namespace CynoTo.Services.User
{
    interface ILoginService
    {
        Task<UserModel?> Login(string auth, string token);
    }
}
