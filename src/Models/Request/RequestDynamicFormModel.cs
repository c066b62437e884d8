/*
 * Pairs a form id with the HTML markup of that form.
 */
namespace CynoTo.Models.Request
{
    public class RequestDynamicFormModel
    {
        public int IdForm { get; set; }
        public string HtmlForm { get; set; }
    }
}
