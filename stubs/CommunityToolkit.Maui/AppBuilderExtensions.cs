// Stand-in for CommunityToolkit.Maui (NuGet package, not served here): the builder call and the
// toolkit XAML namespace that the app uses.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Views")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Behaviors")]

namespace CommunityToolkit.Maui;

public static class AppBuilderExtensions
{
	/// <summary>
	/// Nothing to register: popups are presented by <see cref="Views.PopupExtensions"/> itself.
	/// </summary>
	public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
}
