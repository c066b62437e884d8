/*
 * Carries a complement to an existing request: a description, a list of attachment strings and the
 * integer id of that request.
 */
using System;
using System.Collections.Generic;

namespace CynoTo.Models.Request
{
    public class ComplementRequestModel
    {
        public string description { get; set; }
        public List<String> attachmentList { get; set; }
        public int requestId { get; set; }
    }
}
