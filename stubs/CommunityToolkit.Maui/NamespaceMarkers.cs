// Stand-in for CommunityToolkit.Maui (NuGet package, not served here): namespaces the app names
// only in using directives. Nothing from them is called, so each holds just an internal marker
// that makes the namespace exist.
namespace CommunityToolkit.Maui.Core
{
	internal static class NamespaceMarker { }
}

namespace CommunityToolkit.Maui.Core.Extensions
{
	internal static class NamespaceMarker { }
}

namespace CommunityToolkit.Maui.Alerts
{
	internal static class NamespaceMarker { }
}

namespace CommunityToolkit.Maui.Extensions
{
	internal static class NamespaceMarker { }
}

namespace CommunityToolkit.Maui.Converters
{
	internal static class NamespaceMarker { }
}

namespace CommunityToolkit.Maui.Layouts
{
	internal static class NamespaceMarker { }
}
