// Phone stand-in: the device's Essentials (what MAUI's Android implementations give the app), installed
// into MAUI's static Essentials classes through their internal SetDefault/SetCurrent before the app is
// built, as the Android host's platform code would be.
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Authentication;

namespace CynoTo.Device;

static class PhoneEssentials
{
    public static void Install(PhoneSettings settings, Action<string> log, string dataDir)
    {
        Set(typeof(Preferences), "SetDefault", new FilePreferences(settings.PrefsPath));
        Set(typeof(AppInfo), "SetCurrent", new PhoneAppInfo(settings));
        Set(typeof(Connectivity), "SetCurrent", new OnlineConnectivity());
        Set(typeof(DeviceInfo), "SetCurrent", new AndroidDeviceInfo());
        Set(typeof(DeviceDisplay), "SetCurrent", new PhoneDisplay());
        Set(typeof(Launcher), "SetDefault", new PhoneLauncher(log));
        Set(typeof(Browser), "SetDefault", new PhoneBrowser(log));
        Set(typeof(PhoneDialer), "SetDefault", new Dialer(log));
        Set(typeof(Geolocation), "SetDefault", new FixedGeolocation(settings));
        Set(typeof(MediaPicker), "SetDefault", new Gallery(settings, log));
        Set(typeof(FilePicker), "SetDefault", new Gallery(settings, log));
        Set(typeof(FileSystem), "SetCurrent", new PhoneFileSystem(dataDir));
        Set(typeof(WebAuthenticator), "SetDefault", new BrowserSignIn(log));
        // VersionTracking keeps the history it read at the first start of this process: forget it, so
        // UseVersionTracking reads this start's version against the stored history again.
        Set(typeof(VersionTracking), "SetDefault", null);
    }

    static void Set(Type essentials, string setter, object implementation) =>
        essentials.GetMethod(setter, BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, [implementation]);

    sealed class FilePreferences(string path) : IPreferences
    {
        readonly Dictionary<string, string> values = File.Exists(path)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
            : new();

        static string Key(string key, string sharedName) => sharedName == null ? key : sharedName + "/" + key;

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, JsonSerializer.Serialize(values));
        }

        public bool ContainsKey(string key, string sharedName = null)
        {
            lock (values)
                return values.ContainsKey(Key(key, sharedName));
        }

        public void Remove(string key, string sharedName = null)
        {
            lock (values)
            {
                values.Remove(Key(key, sharedName));
                Save();
            }
        }

        public void Clear(string sharedName = null)
        {
            lock (values)
            {
                foreach (var k in values.Keys.Where(k => sharedName == null ? !k.Contains('/') : k.StartsWith(sharedName + "/")).ToList())
                    values.Remove(k);
                Save();
            }
        }

        public void Set<T>(string key, T value, string sharedName = null)
        {
            lock (values)
            {
                if (value == null)
                    values.Remove(Key(key, sharedName));
                else
                    values[Key(key, sharedName)] = value is DateTime d ? d.ToBinary().ToString(CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
                Save();
            }
        }

        public T Get<T>(string key, T defaultValue, string sharedName = null)
        {
            lock (values)
            {
                if (!values.TryGetValue(Key(key, sharedName), out var text))
                    return defaultValue;
                if (typeof(T) == typeof(DateTime))
                    return (T)(object)DateTime.FromBinary(long.Parse(text, CultureInfo.InvariantCulture));
                return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
            }
        }
    }

    sealed class PhoneAppInfo(PhoneSettings settings) : IAppInfo
    {
        public string PackageName => "com.cynoto.app";
        public string Name => "CynoTo";
        public string VersionString => settings.Version;
        public Version Version => Version.TryParse(settings.Version, out var v) ? v : new Version(0, 0);
        public string BuildString => settings.Build;
        /// <summary>
        /// This does nothing here, whereas MAUI's AppInfo.ShowSettingsUI opens the app's settings
        /// page.
        /// </summary>
        public void ShowSettingsUI() { }
        public AppTheme RequestedTheme => AppTheme.Light;
        public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
        public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
    }

    sealed class OnlineConnectivity : IConnectivity
    {
        /// <summary>
        /// The network is always reported as Internet over Wi-Fi and ConnectivityChanged is never
        /// raised, whereas MAUI's Connectivity reports the device's real network state and raises
        /// the event when it changes.
        /// </summary>
        public NetworkAccess NetworkAccess => NetworkAccess.Internet;
        public IEnumerable<ConnectionProfile> ConnectionProfiles => [ConnectionProfile.WiFi];
        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
    }

    sealed class AndroidDeviceInfo : IDeviceInfo
    {
        public string Model => "Pixel 7";
        public string Manufacturer => "Google";
        public string Name => "Pixel 7";
        public string VersionString => "14.0";
        public Version Version => new(14, 0);
        public DevicePlatform Platform => DevicePlatform.Android;
        public DeviceIdiom Idiom => DeviceIdiom.Phone;
        public DeviceType DeviceType => DeviceType.Physical;
    }

    sealed class PhoneDisplay : IDeviceDisplay
    {
        public bool KeepScreenOn { get; set; }
        public DisplayInfo MainDisplayInfo => new(1080, 2400, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0, 60);
        public event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged { add { } remove { } }
    }

    sealed class PhoneLauncher(Action<string> log) : ILauncher
    {
        /// <summary>
        /// Every uri counts as openable and nothing is opened, only logged, whereas MAUI's Launcher
        /// checks for an app that can handle the uri and starts it.
        /// </summary>
        public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);

        public Task<bool> OpenAsync(Uri uri)
        {
            log("[opens] " + uri);
            return Task.FromResult(true);
        }

        public Task<bool> OpenAsync(OpenFileRequest request)
        {
            log("[opens] " + request.File.FullPath);
            return Task.FromResult(true);
        }

        public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
    }

    sealed class PhoneBrowser(Action<string> log) : IBrowser
    {
        public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
        {
            log("[opens] " + uri);
            return Task.FromResult(true);
        }
    }

    sealed class Dialer(Action<string> log) : IPhoneDialer
    {
        public bool IsSupported => true;
        /// <summary>
        /// Only logs the number, whereas MAUI's PhoneDialer opens the device's dialer with it.
        /// </summary>
        public void Open(string number) => log("[dials] " + number);
    }

    sealed class FixedGeolocation(PhoneSettings settings) : IGeolocation
    {
        public Task<Location> GetLastKnownLocationAsync() => Task.FromResult(settings.Location);
        public Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken) => Task.FromResult(settings.Location);
        public bool IsListeningForeground => false;
        public bool IsEnabled => settings.Location != null;
        public event EventHandler<GeolocationLocationChangedEventArgs> LocationChanged { add { } remove { } }
        public event EventHandler<GeolocationListeningFailedEventArgs> ListeningFailed { add { } remove { } }
        /// <summary>
        /// Listening never starts and false is returned, whereas MAUI's Geolocation starts location
        /// updates and raises LocationChanged.
        /// </summary>
        public Task<bool> StartListeningForegroundAsync(GeolocationListeningRequest request) => Task.FromResult(false);
        public void StopListeningForeground() { }
    }

    /// <summary>The camera and the pickers: each hands over the file PHONE_MEDIA names, or nothing (cancelled).</summary>
    sealed class Gallery(PhoneSettings settings, Action<string> log) : IMediaPicker, IFilePicker
    {
        FileResult Take(string what)
        {
            if (settings.MediaPath == null)
            {
                log($"[{what}] cancelled");
                return null;
            }
            log($"[{what}] " + Path.GetFileName(settings.MediaPath));
            return new PhoneFile(settings.MediaPath);
        }

        public bool IsCaptureSupported => true;
        public Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null) => Task.FromResult(Take("gallery"));
        public Task<FileResult> PickVideoAsync(MediaPickerOptions options = null) => Task.FromResult(Take("gallery"));
        public Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null) => Task.FromResult(Take("camera"));
        public Task<FileResult> CaptureVideoAsync(MediaPickerOptions options = null) => Task.FromResult(Take("camera"));
        public Task<List<FileResult>> PickPhotosAsync(MediaPickerOptions options = null) => Task.FromResult(Take("gallery") is { } f ? new List<FileResult> { f } : new List<FileResult>());
        public Task<List<FileResult>> PickVideosAsync(MediaPickerOptions options = null) => PickPhotosAsync(options);
        public Task<FileResult> PickAsync(PickOptions options = null) => Task.FromResult(Take("files"));
        public Task<IEnumerable<FileResult>> PickMultipleAsync(PickOptions options = null) => Task.FromResult<IEnumerable<FileResult>>(Take("files") is { } f ? [f] : []);
    }

    sealed class PhoneFileSystem(string dataDir) : IFileSystem
    {
        public string CacheDirectory => Directory.CreateDirectory(Path.Combine(dataDir, "cache")).FullName;
        public string AppDataDirectory => Directory.CreateDirectory(Path.Combine(dataDir, "files")).FullName;
        public Task<Stream> OpenAppPackageFileAsync(string filename) => Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));
        public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(File.Exists(Path.Combine(AppContext.BaseDirectory, filename)));
    }

    /// <summary>
    /// The browser tab of a sign-in: loads the url without following redirects; a redirect to the
    /// callback comes back to the app with its query pairs, anything else is the user closing the tab.
    /// </summary>
    sealed class BrowserSignIn(Action<string> log) : IWebAuthenticator
    {
        public Task<WebAuthenticatorResult> AuthenticateAsync(WebAuthenticatorOptions options) => AuthenticateAsync(options, CancellationToken.None);

        public async Task<WebAuthenticatorResult> AuthenticateAsync(WebAuthenticatorOptions options, CancellationToken cancellationToken)
        {
            log("[opens] " + options.Url);
            // No browser tab opens: one GET is sent without following redirects, and only its
            // Location header is read, whereas MAUI's WebAuthenticator shows the page to the user
            // and waits for the callback.
            using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            try
            {
                using var response = await browser.GetAsync(options.Url, cancellationToken);
                var location = response.Headers.Location;
                if (location != null && !location.IsAbsoluteUri)
                    location = new Uri(options.Url, location);
                if (location != null && location.ToString().StartsWith(options.CallbackUrl.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    log("[returns] " + location);
                    return new WebAuthenticatorResult(location);
                }
                log("[browser] " + (int)response.StatusCode + " " + (location?.ToString() ?? response.StatusCode.ToString()) + ", closed");
            }
            catch (HttpRequestException e)
            {
                log("[browser] " + e.Message + ", closed");
            }
            throw new TaskCanceledException("User canceled authentication");
        }
    }
}
