/*
 * Gathers the data for a new request: type and form ids, description, address, attachment lists,
 * content, HTML, metadata, and flags telling which parts apply, such as dynamic form, map,
 * mandatory description, anonymity and grouping. HasDynamicForm, NoDetail and hasMap start false.
 */
using CynoTo.Models.Address;
using System;
using System.Collections.Generic;

namespace CynoTo.Models.Request
{
    public class RequestModel
    {
        public string Description { get; set; }
        public string RequestTypeName { get; set; }
        public int RequestTypeId { get; set; }
        public int RequestFormId { get; set; }
        public string RequestFormUrlResult { get; set; }
        /// <summary>
        /// Starts null, so a request can be built before any user id is known.
        /// </summary>
        public int? IdUser { get; set; } = null;
        public CynoTo.Models.Address.AddressModel Address { get; set; }
        public List<String> AttachmentList { get; set; }
        public List<String> LocalAttachmentList { get; set; }
        public bool HasDynamicForm { get; set; } = false;
        public bool NoDetail { get; set; } = false;
        public bool hasMap { get; set; } = false;
        public bool Sigilo { get; set; }
        public string Content { get; set; }
        public bool IsAllowAnnonymous { get; set; }
        public string HtmlString { get; set; }
        public bool HasContent { get; set; }
        public bool IsDescriptionMandatory { get; set; }
        public bool HasAppend { get; set; }
        public bool HasDescription { get; set; }
        public bool HasRequestGrouping { get; set; }
        public MetadataModel Metadados { get; set; }
    }
}
