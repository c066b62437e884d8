// Phone stand-in: a file on the phone handed to the app by its camera or a picker. Android's
// FileResult opens the content the camera wrote; this one opens the file it names.
using Microsoft.Maui.Storage;

namespace CynoTo.Device;

public sealed class PhoneFile(string fullPath) : FileResult(fullPath)
{
    internal override Task<Stream> PlatformOpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
}
