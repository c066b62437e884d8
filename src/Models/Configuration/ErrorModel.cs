/*
 * Plain data holder pairing a numeric error code with its message.
 */
namespace CynoTo.Models.Configuration;

public class ErrorModel
{
    public int Code { get; set; }
    public string Message { get; set; }
}
