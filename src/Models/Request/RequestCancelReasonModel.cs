/*
 * Holds one cancellation reason with its id and a default answer text.
 */
namespace CynoTo.Models.Request
{
    public class RequestCancelReasonModel
    {
        public int Id { get; set; }
        public string Reason { get; set; }
        public string DeafaultAnswer { get; set; }
    }
}
