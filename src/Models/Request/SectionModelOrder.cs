/*
 * Links a string id and a name to an integer order value.
 */
namespace CynoTo.Models.Request
{
    public class SectionModelOrder
    {
        public string id { get; set; }
        public string name { get; set; }
        public int ordem { get; set; }
    }
}
