// Phone stand-in: what the phone is set up with (its stored preferences, its location, the photo its
// camera takes, the user's answer to permission prompts, the installed version), read from env vars.
namespace CynoTo.Device;

public sealed class PhoneSettings
{
    /// <summary>PHONE_PREFS: the JSON file that keeps Preferences, so a stored user survives a restart.</summary>
    public string PrefsPath { get; set; } = Path.Combine(Path.GetTempPath(), "cynoto-phone", "prefs.json");

    /// <summary>PHONE_LOCATION: "lat,lng", or "none" (null) when the phone has no fix.</summary>
    public Location Location { get; set; }

    /// <summary>PHONE_MEDIA: the file the camera takes and the pickers pick; null means the user cancels.</summary>
    public string MediaPath { get; set; }

    /// <summary>PHONE_PERMISSIONS: "granted" or "denied", the user's answer to every permission prompt.</summary>
    public bool PermissionsGranted { get; set; } = true;

    /// <summary>PHONE_VERSION / PHONE_BUILD: the installed app's version name and code.</summary>
    public string Version { get; set; } = "1.0";
    public string Build { get; set; } = "1";

    public static PhoneSettings FromEnvironment()
    {
        var s = new PhoneSettings();
        string Env(string name) => Environment.GetEnvironmentVariable(name) is { Length: > 0 } v ? v : null;
        s.PrefsPath = Env("PHONE_PREFS") ?? s.PrefsPath;
        s.Location = ParseLocation(Env("PHONE_LOCATION"));
        s.MediaPath = Env("PHONE_MEDIA");
        s.PermissionsGranted = !string.Equals(Env("PHONE_PERMISSIONS"), "denied", StringComparison.OrdinalIgnoreCase);
        s.Version = Env("PHONE_VERSION") ?? s.Version;
        s.Build = Env("PHONE_BUILD") ?? s.Build;
        return s;
    }

    public static Location ParseLocation(string text)
    {
        if (text == null || text.Equals("none", StringComparison.OrdinalIgnoreCase))
            return null;
        var parts = text.Split(',');
        return new Location(double.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture),
            double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture));
    }
}
