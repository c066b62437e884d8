/*
 * Wraps the MAUI ImageSource factories for a URL, an embedded resource name or a file name; the
 * URL form throws UriFormatException for a string that is not an absolute URI.
 */
using System;

namespace CynoTo.Helpers
{
    public class ImageHelper
    {
        public static ImageSource GetImageSourceFromUri(string urlImage)
        {
            return ImageSource.FromUri(new Uri(urlImage));
        }

        public static ImageSource GetImageSourceFromResource(string imageName)
        {
            return ImageSource.FromResource(imageName);
        }

        public static ImageSource GetImageSourceFromFile(string imageName)
        {
            return ImageSource.FromFile(imageName);
        }
    }
}
