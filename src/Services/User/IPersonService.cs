/*
 * Declares person lookup by email or by CPF and birth date, and person updates.
 */
using CynoTo.Models.User;

namespace CynoTo.Services.User
{
    interface IPersonService
    {
        Task<UserModel> GetPersonByEmail(string email);
        Task<UserModel?> GetPersonByCpf(string cpf, string birthDate);
        Task UpdatePerson(UserModel user);
    }
}
