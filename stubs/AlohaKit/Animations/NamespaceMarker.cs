// Stand-in for AlohaKit.Animations (NuGet package, not served here): the app names the namespace
// only in using directives, so it holds just an internal marker that makes it exist.
namespace AlohaKit.Animations;

internal static class NamespaceMarker { }
