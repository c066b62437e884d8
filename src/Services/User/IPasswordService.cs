/*
 * Declares starting password recovery for an email address.
 */
namespace CynoTo.Services.User
{
    interface IPasswordService
    {
        Task RecoveryPassword(string email);
    }
}
