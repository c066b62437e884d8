/*
 * Holds a channel's name, number and type as plain strings.
 */
namespace CynoTo.Models.More
{
    public class ChannelModel
    {
        public string name { get; set; }
        public string number { get; set; }
        public string type { get; set; }
    }
}
