/*
 * Builds Image controls and ImageSource values from embedded resources, files or URIs through the
 * ImageSource factories. Only GetImageFromResource and GetBackImageFromResource add the
 * CynoTo.Resources.Images. prefix, so the other resource methods need the full resource name.
 */
namespace CynoTo.Helpers
{
    public class ResourceHelper
    {
        /// <summary>
        /// Zero means leave that size unset: width 0 and height 20 return an Image with only
        /// HeightRequest 20, and when both are zero neither is set.
        /// </summary>
        public static Image GetImageFromResource(string imageName, int width = 0, int height = 0)
        {
            var imageSource = ImageSource.FromResource($"CynoTo.Resources.Images.{imageName}");

            if (width == 0 && height == 0)
            {
                return new Image()
                {
                    Source = imageSource,
                };
            }
            if (width == 0)
            {
                return new Image()
                {
                    Source = imageSource,
                    HeightRequest = height,
                };
            }
            if (height == 0)
            {
                return new Image()
                {
                    Source = imageSource,
                    WidthRequest = width,
                };
            }

            return new Image()
            {
                Source = imageSource,
                WidthRequest = width,
                HeightRequest = height,
            };
        }

        /// <summary>
        /// Makes the same call as GetImageSource; both pass imageName through unchanged.
        /// </summary>
        public static ImageSource GetImageSourceFromResource(string imageName)
        {
            return ImageSource.FromResource(imageName);
        }

        public static ImageSource GetImageSource(string imageName)
        {
            return ImageSource.FromResource(imageName);
        }

        public static ImageSource GetImageSourceFromFile(string imageName)
        {
            return ImageSource.FromFile(imageName);
        }

        public static ImageSource GetImageSourceFromUri(string urlImage)
        {
            // A relative or malformed string makes the Uri constructor throw UriFormatException.
            return ImageSource.FromUri(new Uri(urlImage));
        }

        /// <summary>
        /// Uses a fixed 15 by 15 size, centred both ways.
        /// </summary>
        public static Image GetBackImageFromResource(string imageName)
        {
            var imageSource = ImageSource.FromResource($"CynoTo.Resources.Images.{imageName}");

            return new Image()
            {
                Source = imageSource,
                WidthRequest = 15,
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
            };
        }
    }
}
