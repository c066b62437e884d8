/*
 * Carries the vincular flag, an application token and four encrypted id and username strings used
 * to resolve a registration conflict.
 */
namespace CynoTo.Models.User
{
    public class ResolveConflictModel
    {
        public bool vincular { get; set; }
        public string tokenAplicacao { get; set; }
        public string idPessoaEncrypted { get; set; }
        public string idUsuarioExternoEncrypted { get; set; }
        public string usernameUsuarioExternoEncrypted { get; set; }
        public string idUsuarioEncrypted { get; set; }
    }
}
