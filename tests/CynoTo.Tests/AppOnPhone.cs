using System.Net.Http.Headers;
using System.Text.Json;
using Api;
using CynoTo.Device;
using Microsoft.AspNetCore.Builder;
using Microsoft.Maui.Storage;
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

    // The server's alert shows once at each start, until the user opts out.
    bool alertDue = true;

    public string Screen => Phone.Screen();

    /// <summary>The app started with <paramref name="setup"/> and taken through <paramref name="steps"/>; disposed if a step fails.</summary>
    public static AppOnPhone Started(Action<PhoneSettings> setup, Action<AppOnPhone> steps)
    {
        var app = new AppOnPhone(setup);
        try
        {
            steps(app);
            return app;
        }
        catch
        {
            app.Dispose();
            throw;
        }
    }

    /// <summary>The server, called with the saved user's token, as another of the user's devices would.</summary>
    public HttpClient AsUser()
    {
        var token = JsonDocument.Parse(Phone.Run(() => Preferences.Get("User", ""))).RootElement.GetProperty("UserToken").GetString();
        var client = new HttpClient { BaseAddress = new Uri(Server.Urls.First() + "/api/") };
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        return client;
    }

    /// <summary>Turns the phone off and on again; its stored preferences stay.</summary>
    public void Restart()
    {
        Phone.Dispose();
        Phone = new Phone(Settings);
        alertDue = true;
    }

    /// <summary>Closes the alert popup that the seeded server sends, at the first start.</summary>
    public void CloseAlertPopup()
    {
        if (alertDue && Phone.WaitFor("Não exibir novamente", TimeSpan.FromSeconds(10)))
            Phone.Tap("✕");
        alertDue = false;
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
        try { Phone.Dispose(); }
        finally { Server.StopAsync().GetAwaiter().GetResult(); }
        Server.DisposeAsync().AsTask().GetAwaiter().GetResult();
        File.Delete(Settings.PrefsPath);
    }
}
