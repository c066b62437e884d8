/*
 * Describes one status change of a request: nullable id, status, answer, reason, change date and
 * display flags, plus the request id as a string.
 */
using System;

namespace CynoTo.Models.Request
{
    public class RequestHistoricModel
    {
        public int? Id { get; set; }
        public string? Status { get; set; }
        public string? Resposta { get; set; } = null;
        public string? MotivoReiteracao { get; set; } = null;
        public DateTime? DataAlteracao { get; set; }
        public string IdSolicitacao { get; set; }
        public bool? ExibeStatus { get; set; }
        public bool? ExibeResposta { get; set; }
    }
}
