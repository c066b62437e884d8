using System.Net.Http.Headers;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Storage;
using CynoTo.Models.User;
using Newtonsoft.Json;
using Plugin.FirebasePushNotifications;

namespace CynoTo.Tests;

/// <summary>Issue 4: login, password recovery, anonymous lookup, profile and logout.</summary>
public class LoginTests
{
    const string Home = "Minhas solicitações";
    /// <summary>
    /// The anonymous lookup button's text: tapping it opens the lookup, and seeing it is taken as
    /// the sign that the introduction is showing.
    /// </summary>
    const string Introduction = "Consultar protocolo anônimo";

    /// <summary>A fresh start: the server's alert popup comes up over the tutorial.</summary>
    static AppOnPhone Start()
    {
        var app = new AppOnPhone();
        // Waiting for the popup marker puts every test on the same first screen, so
        // CloseAlertPopup later finds the popup already up.
        app.Phone.WaitFor("--- popup ---");
        return app;
    }

    /// <summary>Asserts <paramref name="text"/> shows, letting the app work until it does (bounded).</summary>
    static void See(AppOnPhone app, string text)
    {
        // WaitFor returns false once its bound runs out, and Assert.Contains then fails with the
        // whole screen in its message; a true result needs no further check.
        if (!app.Phone.WaitFor(text))
            Assert.Contains(text, app.Screen);
    }

    /// <summary>Asserts the phone logged a line starting <paramref name="prefix"/>, waiting for it (bounded).</summary>
    static void Logged(AppOnPhone app, string prefix)
    {
        // SpinUntil's result is dropped: after 15 seconds the Assert below gives the failure.
        SpinWait.SpinUntil(() => app.Phone.Log.Any(l => l.StartsWith(prefix)), 15000);
        Assert.Contains(app.Phone.Log, l => l.StartsWith(prefix));
    }

    static void ToIntroduction(AppOnPhone app)
    {
        // The popup covers the tutorial, so it must close before Pular can be tapped.
        app.CloseAlertPopup();
        app.Phone.Tap("Pular");
    }

    /// <summary>
    /// Run reads Preferences on the phone's thread; the value is the user as JSON, or the empty
    /// string once nobody is logged in.
    /// </summary>
    static UserModel StoredUser(AppOnPhone app) => JsonConvert.DeserializeObject<UserModel>(app.Phone.Run(() => Preferences.Get("User", "")));

    /// <summary>The person as the server keeps it, read by logging in past the app.</summary>
    static UserModel ServerUser()
    {
        using var http = new HttpClient();
        // Basic authentication with CPF and password joined by a colon, the same defaults as
        // AppOnPhone.LogIn, so the login answer holds the user as the server now keeps it.
        http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("52998224725:Senha@123")));
        return JsonConvert.DeserializeObject<UserModel>(http.GetStringAsync("http://127.0.0.1:5080/api/auth/login").Result);
    }

    /// <summary>The server forgets Maria's session, as when it ends it elsewhere.</summary>
    static void EndSessionOnTheServer()
    {
        using var http = new HttpClient();
        // EnsureSuccessStatusCode fails the test right here if the server did not end the session.
        http.GetAsync("http://127.0.0.1:5080/api/auth/logout/1").Result.EnsureSuccessStatusCode();
    }

    /// <summary>Taps the profile's "Editar" of field <paramref name="n"/> (from 0) once no field is being saved.</summary>
    static void TapEdit(AppOnPhone app, int n)
    {
        // A field being edited shows its Salvar button; waiting for it to go lets the previous
        // save finish, since EditProfileField does not wait after tapping Salvar.
        SpinWait.SpinUntil(() => !app.Screen.Contains("[Button] Salvar"), 15000);
        // The suffix counts from 1: n = 4, the e-mail, taps "Editar#5".
        app.Phone.Tap("Editar#" + (n + 1));
    }

    static void EditProfileField(AppOnPhone app, int n, string field, string value)
    {
        TapEdit(app, n);
        app.Phone.Type(field, value);
        app.Phone.Tap("Salvar");
    }

    [Fact]
    public void IntroductionButtonsOpenTheTipsLinkTheLoginChoiceAndTheLookup()
    {
        using var app = Start();
        ToIntroduction(app);

        app.Phone.Tap("Altas temperaturas");
        // The tips button leaves the app, so it is checked through the phone's log of the link it
        // opens.
        Logged(app, "[opens] https://");

        app.Phone.Tap("Outras formas de entrar");
        See(app, "Entrar pelo portal");
        app.Phone.Back();

        app.Phone.Tap(Introduction);
        See(app, "[Entry Protocolo]");
        app.AssertNoCrash();
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void GovBrSignInStoresTheUserAndOpensHome(bool fromLoginChoice)
    {
        using var app = Start();
        ToIntroduction(app);
        // Both ways to the gov.br sign-in are run: from the introduction and from the login
        // choice.
        if (fromLoginChoice)
            app.Phone.Tap("Outras formas de entrar");

        app.Phone.Tap("Entrar com gov.br");

        See(app, Home);
        // The sign-in must come back to the app carrying a code.
        Assert.Contains(app.Phone.Log, l => l.StartsWith("[returns] ") && l.Contains("code="));
        See(app, "Ana");
        // The gov.br sign-in yields a different seeded person from the portal login: user 3, shown
        // as Ana.
        Assert.Equal(3, StoredUser(app).IdUser);
        Assert.DoesNotContain(app.Phone.Log, l => l.StartsWith("[alert]"));
        app.AssertNoCrash();
    }

    [Fact]
    public void PasswordLoginWithTheMaskedCpfStoresTheUserAndOpensHome()
    {
        using var app = Start();
        ToIntroduction(app);
        app.Phone.Tap("Outras formas de entrar");
        app.Phone.Tap("Entrar pelo portal");
        app.Phone.Type("CPF", "52998224725");
        app.Phone.Type("Senha", "Senha@123");
        // The CPF shows masked as it is typed, while the password stays hidden until the eye
        // toggle.
        See(app, "[Entry CPF] 529.982.247-25");
        Assert.DoesNotContain("Senha@123", app.Screen);

        app.Phone.Tap("eye");
        See(app, "[Entry Senha] Senha@123");

        app.Phone.Tap("Entrar");
        See(app, Home);
        See(app, "Maria da Silva");
        Assert.False(string.IsNullOrEmpty(StoredUser(app).UserToken));
        Assert.NotNull(app.Phone.App.Services.GetRequiredService<IFirebasePushNotification>().Token);
        app.AssertNoCrash();
    }

    [Theory]
    [InlineData("Política de privacidade", "Os dados pessoais")]
    [InlineData("Termos de uso", "Ao usar o aplicativo")]
    public void PolicyAndTermsOpenFromTheLoginChoiceAndGoBack(string button, string text)
    {
        using var app = Start();
        ToIntroduction(app);
        app.Phone.Tap("Outras formas de entrar");

        app.Phone.Tap(button);
        See(app, text);

        app.Phone.Tap("Voltar");
        See(app, "Entrar pelo portal");
        app.AssertNoCrash();
    }

    [Fact]
    public void PasswordRecoverySendsTheEmailAndGoesBackToTheIntroduction()
    {
        using var app = Start();
        ToIntroduction(app);
        app.Phone.Tap("Outras formas de entrar");
        app.Phone.Tap("Entrar pelo portal");
        app.Phone.Tap("Esqueci minha senha");
        app.Phone.Type("E-mail", "maria.silva@example.com");

        app.Phone.Tap("Enviar");
        See(app, "Enviamos uma nova senha");

        // After the e-mail is sent, Voltar leads to the introduction rather than back to the
        // portal login.
        app.Phone.Tap("Voltar");
        See(app, Introduction);
        app.AssertNoCrash();
    }

    [Fact]
    public void AnonymousLookupShowsTheRequest()
    {
        using var app = Start();
        ToIntroduction(app);
        app.Phone.Tap(Introduction);
        app.Phone.Type("Protocolo", "1001");

        app.Phone.Tap("Consultar");

        See(app, "Lâmpada apagada");
        See(app, "Avenida Paulista, 1578");
        See(app, "Descrição");
        See(app, "Lâmpada substituída");
        app.AssertNoCrash();
    }

    [Fact]
    public void ProfileShowsTheUserAndSavesEachFieldOnTheServer()
    {
        using var app = Start();
        app.LogIn();
        app.Phone.Tap("Meu perfil");
        See(app, "Maria da Silva");
        See(app, "529.982.247-25");
        See(app, "01310-200");
        See(app, "(11)98765-4321");

        EditProfileField(app, 0, "Nome completo", "Maria Souza Silva");
        EditProfileField(app, 1, "Nome social", "Mari");
        EditProfileField(app, 2, "CEP", "04567000");
        EditProfileField(app, 3, "Telefone", "11912345678");
        EditProfileField(app, 4, "E-mail", "maria.souza@example.com");

        Assert.DoesNotContain("[alert]", string.Join("\n", app.Phone.Log));
        // CEP and phone were typed as bare digits and come back masked: 04567000 shows as
        // 04567-000, 11912345678 as (11)91234-5678.
        See(app, "04567-000");
        See(app, "(11)91234-5678");
        // The phone's saved copy and the server's record must both hold the new values.
        foreach (var user in new[] { StoredUser(app), ServerUser() })
        {
            Assert.Equal("Maria Souza Silva", user.Name);
            Assert.Equal("Mari", user.SocialName);
            Assert.Equal("04567-000", user.ZipCode);
            // The stored number keeps the nine digits after the area code: 11912345678 gives
            // 912345678.
            Assert.Equal(912345678, user.PhoneNumbers[0].PhoneNumber);
            Assert.Equal("maria.souza@example.com", user.Email);
        }
        app.AssertNoCrash();
    }

    [Fact]
    public void LogoutRemovesTheUserEndsTheSessionAndShowsTheIntroduction()
    {
        using var app = Start();
        app.LogIn();
        // Read before logout, which empties the stored user, so the token can be tried on the
        // server afterwards.
        var token = StoredUser(app).UserToken;
        app.Phone.Tap("Meu perfil");

        app.Phone.Tap("Sair");

        See(app, Introduction);
        Assert.Equal("", app.Phone.Run(() => Preferences.Get("User", "")));
        Logged(app, "[opens] http://127.0.0.1:5080/govbr/logout");
        using var http = new HttpClient();
        http.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
        // A 401 for the old token shows the session ended on the server, not only on the phone.
        Assert.Equal(System.Net.HttpStatusCode.Unauthorized, http.GetAsync("http://127.0.0.1:5080/api/our-requests/1?page=1&size=10").Result.StatusCode);
        app.AssertNoCrash();
    }

    [Fact]
    public void ASessionTheServerNoLongerKnowsEndsWithTheUnauthorizedAlertOnTheIntroduction()
    {
        using var app = Start();
        app.LogIn();
        // The phone still holds the user and token; only the server has forgotten them, so the
        // app's next call is refused.
        EndSessionOnTheServer();

        app.Phone.Tap("Nova solicitação");
        See(app, "Não foi possível completar a solicitação");
        app.Phone.Answer("ok");

        See(app, Introduction);
        Assert.Equal("", app.Phone.Run(() => Preferences.Get("User", "")));
        app.AssertNoCrash();
    }

    // Error paths the jobs rest on

    [Fact]
    public void PortalLoginRefusesEmptyFieldsAndAWrongPassword()
    {
        using var app = Start();
        // With an empty password LogIn still taps Entrar, which brings up the empty-fields alert.
        app.LogIn(password: "");
        See(app, "Preencha todos os campos");
        app.Phone.Answer("ok");

        app.Phone.Type("Senha", "errada");
        app.Phone.Tap("Entrar");
        See(app, "Email ou senha inválida");
        app.Phone.Answer("ok");

        // After a wrong password the portal login stays open and nothing is stored, and the right
        // password then works.
        See(app, "[Entry CPF]");
        Assert.Equal("", app.Phone.Run(() => Preferences.Get("User", "")));

        app.Phone.Type("Senha", "Senha@123");
        app.Phone.Tap("Entrar");
        See(app, Home);
    }

    [Fact]
    public void AGovBrSignInThatNeverReturnsShowsTheLoginFailure()
    {
        using var app = Start();
        ToIntroduction(app);
        // With the server stopped the gov.br sign-in never comes back, and the app must report the
        // failure and store no one.
        app.Server.StopAsync().GetAwaiter().GetResult();

        app.Phone.Tap("Entrar com gov.br");

        See(app, "Ocorreu um erro ao tentar validar seu e-mail e senha");
        Assert.Equal("", app.Phone.Run(() => Preferences.Get("User", "")));
    }

    [Theory]
    [InlineData("nao-e-um-email", "Informe um e-mail válido")]
    [InlineData("ninguem@example.com", "Ocorreu um erro ao tentar gerar uma nova senha")]
    public void PasswordRecoveryRefusesAnInvalidOrUnknownEmail(string email, string message)
    {
        using var app = Start();
        ToIntroduction(app);
        app.Phone.Tap("Outras formas de entrar");
        app.Phone.Tap("Entrar pelo portal");
        app.Phone.Tap("Esqueci minha senha");
        app.Phone.Type("E-mail", email);

        app.Phone.Tap("Enviar");

        See(app, message);
        app.Phone.Answer("ok");
        See(app, "[Entry E-mail]");
    }

    [Fact]
    public void AnonymousLookupOfAnUnknownProtocolShowsTheMessageOnTheIntroduction()
    {
        using var app = Start();
        ToIntroduction(app);
        app.Phone.Tap(Introduction);
        app.Phone.Type("Protocolo", "999999");

        app.Phone.Tap("Consultar");

        See(app, "Não foi possível acessar esta solicitação");
        // The message shows on the introduction itself, not inside a popup.
        Assert.DoesNotContain("--- popup ---", app.Screen);
    }

    [Fact]
    public void ProfileRefusesInvalidInputAndAnEmailInUseAndKeepsTheOldValues()
    {
        using var app = Start();
        app.LogIn();
        app.Phone.Tap("Meu perfil");

        // The single name is refused; the full name is typed back and saved before the e-mail
        // step.
        EditProfileField(app, 0, "Nome completo", "Maria");
        See(app, "Informe um nome válido");
        app.Phone.Answer("ok");
        app.Phone.Type("Nome completo", "Maria da Silva");
        app.Phone.Tap("Salvar");

        // This e-mail belongs to another seeded user, so the save is refused.
        EditProfileField(app, 4, "E-mail", "joao.pereira@example.com");
        See(app, "Esse E-Mail já foi cadastrado");
        app.Phone.Answer("ok");

        See(app, "maria.silva@example.com");
        Assert.Equal("maria.silva@example.com", StoredUser(app).Email);
        Assert.Equal("maria.silva@example.com", ServerUser().Email);
    }

    [Fact]
    public void AFailedPhoneSaveShowsAndKeepsTheOldNumber()
    {
        using var app = Start();
        app.LogIn();
        app.Phone.Tap("Meu perfil");
        // Ending the session after the profile has opened makes the save itself fail while the
        // page still shows the old data.
        EndSessionOnTheServer();

        EditProfileField(app, 3, "Telefone", "11912345678");
        See(app, "Ocorreu um erro e não possível concluir a alteração");
        app.Phone.Answer("ok");

        See(app, "(11)98765-4321");
    }
}
