/*
 * Carries the id of the request to cancel, as a string, with a reason and its detail.
 */
namespace CynoTo.Models.Request
{
    public class CancelRequestModel
    {
        public string IdRequest { get; set; }
        public string Reason { get; set; }
        public string ReasonDetail { get; set; }
    }
}
