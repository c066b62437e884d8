/*
 * Holds a request's id, name, status and image URL as plain properties.
 */
namespace CynoTo.Models.Request
{
    public class MyRequestsModel
    {
        public int IdRequest { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
        public string UrlImage { get; set; }

    }
}
