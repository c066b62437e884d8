/*
 * Defines the user profile with its phone numbers and the record of a registration conflict.
 * UserModel holds identity, contact and login fields, a list of PhoneNumberModel entries and a
 * ResponseConflict in ResolveRegistry, beside the HasConflict and Panic flags.
 */
using System;
using System.Collections.Generic;

namespace CynoTo.Models.User
{
    public class PhoneNumberModel
    {
        public int Id { get; set; }
        public int AreaCode { get; set; }
        /// <summary>
        /// An int holds at most 2,147,483,647, and a leading zero is not kept.
        /// </summary>
        public int PhoneNumber { get; set; }
    }
    /// <summary>
    /// Its encrypted id and username fields share names with those in ResolveConflictModel.
    /// </summary>
    public class ResponseConflict
    {
        public string idUsuarioExternoEncrypted { get; set; }
        public string idPessoa { get; set; }
        public string emailPessoa { get; set; }
        public string usernameUsuarioExternoEncrypted { get; set; }
        public string loginUsuario { get; set; }
        public string idUsuario { get; set; }
        public DateTime dataCadastroUsuario { get; set; }
        public string cpfPessoa { get; set; }
        public string nomePessoa { get; set; }
    }

    public class UserModel
    {
        public int IdUser { get; set; }
        public string Name { get; set; }
        public string SocialName { get; set; }
        public string ZipCode { get; set; }
        public string CPF { get; set; }
        public string Email { get; set; }
        public string UserToken { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public List<PhoneNumberModel> PhoneNumbers { get; set; }
        public string ProfileImageUrl { get; set; }
        public ResponseConflict ResolveRegistry { get; set; }
        public bool HasConflict { get; set; }
        public bool Panic { get; set; }
    }
}
