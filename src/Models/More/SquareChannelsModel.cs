/*
 * Holds a name and an address string for one channel entry.
 */
namespace CynoTo.Models.More
{
    public class SquareChannelsModel
    {
        public string name { get; set; }
        public string address { get; set; }
    }
}
