/*
 * Describes one history entry of a request with a status, a description, a reason text, lists of
 * attachments and attachment titles, a date and nullable flags for showing status and answer.
 */
using System;
using System.Collections.Generic;

namespace CynoTo.Models.Request
{
    public class HistoricModel
    {
        public string? Status { get; set; }
        public string? Descricao { get; set; } = null;
        public string? MotivoReiteracao { get; set; } = null;
        public List<string>? HistoricAttachmentsList { get; set; }
        public List<string>? HistoricAttachmentsTitleList { get; set; }
        public DateTime? Data { get; set; }
        public bool? ExibeStatus { get; set; }
        public bool? ExibeResposta { get; set; }
        public bool IsVisibleAttachmentHistoricTitle { get; set; } = false;
    }
}
