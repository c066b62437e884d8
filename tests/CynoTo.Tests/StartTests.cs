/*
 * Drives the app through AppOnPhone, a phone-like harness, and checks the text shown on screen
 * after start, after leaving the tutorial and after restarts. Preferences and the main page are
 * read through Phone.Run. Each test builds its own AppOnPhone and disposes it by using.
 */
using Microsoft.Maui.Storage;

namespace CynoTo.Tests;

/// <summary>Issue 2: the app starts on the phone and its first screens open.</summary>
public class StartTests
{
    [Fact]
    public void StartWithNoSavedUserShowsTheTutorial()
    {
        using var app = new AppOnPhone();
        app.CloseAlertPopup();

        Assert.IsType<NavigationPage>(app.Phone.Run(() => Application.Current.MainPage));
        Assert.Contains("Bem-vindo", app.Screen);
        Assert.Contains("Pular", app.Screen);
        app.AssertNoCrash();
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void SkipAndExploreBothLeadToTheIntroduction(bool explore)
    {
        using var app = new AppOnPhone();
        app.CloseAlertPopup();

        // Two swipes are expected to reach the page holding "Começar"; skipping taps "Pular"
        // straight away.
        if (explore)
        {
            app.Phone.Swipe();
            app.Phone.Swipe();
            app.Phone.Tap("Começar");
        }
        else
            app.Phone.Tap("Pular");

        Assert.Contains("Entrar com gov.br", app.Screen);
        Assert.Contains("Consultar protocolo anônimo", app.Screen);
        // Either path must store the string "true" under the Tutorial key.
        Assert.Equal("true", app.Phone.Run(() => Preferences.Get("Tutorial", "")));
        app.AssertNoCrash();
    }

    [Fact]
    public void ANewVersionOrBuildClearsTheSavedUser()
    {
        using var app = new AppOnPhone();
        app.LogIn();
        Assert.Contains("Minhas solicitações", app.Screen);

        // A restart with unchanged settings keeps the logged-in user.
        app.Restart();
        app.CloseAlertPopup();
        Assert.Contains("Minhas solicitações", app.Screen);

        // A different Build value makes the next start clear the saved User and show the tutorial
        // again.
        app.Settings.Build = "2";
        app.Restart();
        app.CloseAlertPopup();
        Assert.Contains("Bem-vindo", app.Screen);
        Assert.Equal("", app.Phone.Run(() => Preferences.Get("User", "")));
    }
}
