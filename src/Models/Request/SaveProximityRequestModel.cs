/*
 * Plain data holder pairing a request id with a user id.
 */
namespace CynoTo.Models.Request;

public class SaveProximityRequestModel
{
    public int RequestId { get; set; }
    public int IdUser { get; set; }
}
