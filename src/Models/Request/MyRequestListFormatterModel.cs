/*
 * Holds a request's protocol and status, each both as a display string and as a raw value.
 */
namespace CynoTo.Models.Request
{
    public class MyRequestListFormatterModel
    {
        public string ProtocolString { get; set; }
        public int Protocol { get; set; }
        public string StatusString { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Copies the four arguments into a new instance one to one, with no check or change, so
        /// null strings pass straight through.
        /// </summary>
        public static MyRequestListFormatterModel GetMyRequestListFormatter (string protocolString, int protocol, string statusString, string status) 
        {
            return new MyRequestListFormatterModel()
            {
                ProtocolString = protocolString,
                Protocol = protocol,
                StatusString = statusString,
                Status = status,
            };
        }
    }
}
