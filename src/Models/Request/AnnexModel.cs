/*
 * Describes one attachment entry with a title, a type string and two image sources, Image and
 * ImageEye.
 */
namespace CynoTo.Models.Request
{
    public class AnnexModel
    {
        public string Title { get; set; }
        public string TipoAnexo { get; set; }
        public Microsoft.Maui.Controls.ImageSource Image { get; set; }
        public Microsoft.Maui.Controls.ImageSource ImageEye { get; set; }
    }
}
