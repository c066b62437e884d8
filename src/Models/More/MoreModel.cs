/*
 * Pairs a title and a page number with an image source for one entry.
 */
namespace CynoTo.Models.More
{
    public class MoreModel
    {
        public string Title { get; set; }
        public int Page { get; set; }
        public Microsoft.Maui.Controls.ImageSource Image { get; set; }
    }
}
