/*
 * Plain data holder of string-only fields: idTipoSolicitacao, user IP, platform, build, version
 * and uuid.
 */
namespace CynoTo.Models.Request
{
    public class MetadataModel
    {
        public string idTipoSolicitacao { get; set; }
        public string userIp { get; set; }
        public string platform { get; set; }
        public string build { get; set; }
        public string version { get; set; }
        public string uuid { get; set; }
    }
}
