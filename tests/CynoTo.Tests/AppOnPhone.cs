using Api;
using CynoTo.Device;
using Microsoft.AspNetCore.Builder;
using Phone = CynoTo.Device.Phone;

// One phone at a time per process: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CynoTo.Tests;

/// <summary>
/// The server stand-in with a fresh store and the app started on the phone stand-in, as a user
/// finds them; disposed at the end of each test.
/// </summary>
public sealed class AppOnPhone : IDisposable
{
    public WebApplication Server { get; }
    public PhoneSettings Settings { get; }
    public Phone Phone { get; private set; }

    public AppOnPhone(Action<PhoneSettings> setup = null)
    {
        Server = ApiServer.Create([]);
        Server.StartAsync().GetAwaiter().GetResult();
        Settings = new PhoneSettings { PrefsPath = Path.Combine(Path.GetTempPath(), "cynoto-tests", Guid.NewGuid() + ".json") };
        setup?.Invoke(Settings);
        Phone = new Phone(Settings);
    }

    public string Screen => Phone.Screen();

    /// <summary>Turns the phone off and on again; its stored preferences stay.</summary>
    public void Restart()
    {
        Phone.Dispose();
        Phone = new Phone(Settings);
    }

    /// <summary>Closes the start-up alert popup if the server sent one.</summary>
    public void CloseAlertPopup()
    {
        if (Screen.Contains("--- popup ---"))
            Phone.Tap("✕");
    }

    /// <summary>From the first start, through the tutorial and the portal login, to Home.</summary>
    public void LogIn(string cpf = "52998224725", string password = "Senha@123")
    {
        CloseAlertPopup();
        Phone.Tap("Pular");
        Phone.Tap("Outras formas de entrar");
        Phone.Tap("Entrar pelo portal");
        Phone.Type("CPF", cpf);
        Phone.Type("Senha", password);
        Phone.Tap("Entrar");
    }

    /// <summary>No unhandled exception reached the phone's UI thread.</summary>
    public void AssertNoCrash() => Assert.DoesNotContain(Phone.Log, l => l.StartsWith("[crash]"));

    public void Dispose()
    {
        Phone.Dispose();
        Server.StopAsync().GetAwaiter().GetResult();
        Server.DisposeAsync().AsTask().GetAwaiter().GetResult();
        File.Delete(Settings.PrefsPath);
    }
}
