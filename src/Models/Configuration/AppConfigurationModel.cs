/*
 * Holds the Android and iOS version strings as settable properties.
 */
namespace CynoTo.Models.Configuration
{
	public class AppConfigurationModel
	{
        public string AndroidVersion { get; set; }

        public string IosVersion { get; set; }
    }
}
