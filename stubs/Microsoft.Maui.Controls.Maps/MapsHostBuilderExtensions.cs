// Stand-in for Microsoft.Maui.Controls.Maps (NuGet package, not served here): the builder call and
// the maps XAML namespace that the app uses.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2021/maui/maps", "Microsoft.Maui.Controls.Maps")]

namespace Microsoft.Maui.Controls.Hosting;

public static class MapsHostBuilderExtensions
{
	/// <summary>Nothing to register: the map here has no platform view.</summary>
	public static MauiAppBuilder UseMauiMaps(this MauiAppBuilder builder) => builder;
}
