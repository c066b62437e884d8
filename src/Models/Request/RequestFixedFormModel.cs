/*
 * Holds a form id, an anonymity flag and the form's content string.
 */
namespace CynoTo.Models.Request
{
    public class RequestFixedFormModel
    {
        public int idForm { get; set; }
        public bool anonymous { get; set; }
        public string Content { get; set; }
    }
}
