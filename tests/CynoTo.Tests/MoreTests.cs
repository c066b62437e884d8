/*
 * Tests the "More" menu end to end through AppOnPhone, which drives a simulated phone against a
 * local test server. Each test builds its own app and reaches the menu through OpenMore, which
 * logs in, closes the start popup, waits for Home's greeting and taps "Mais". It then taps entries
 * and checks either the rendered text in app.Screen or the actions recorded in app.Phone.Log.
 * Screen lines carry prefixes such as "[Item]", "[Web]" and "[Button]", plus a "--- loading"
 * marker, so the helpers search or count those lines. Most tests end with AssertNoCrash.
 */
namespace CynoTo.Tests;

/// <summary>Issue 7: the "More" section, from Home's more button, on the phone and server stand-ins.</summary>
public class MoreTests
{
    /// <summary>
    /// The ten labels the menu must show, each searched for as an "[Item] " line, so their order on
    /// screen is not checked.
    /// </summary>
    static readonly string[] Entries =
    [
        "Outros serviços", "Central 156", "Outros canais de atendimento", "Praças de atendimento das Subprefeituras",
        "Descomplica SP", "Dúvidas frequentes", "Termos de uso", "Política de privacidade", "Avaliar o aplicativo",
        "Sobre o aplicativo"
    ];

    /// <summary>Logs in (as the panic user when asked), lets Home finish loading and opens the More menu.</summary>
    static void OpenMore(AppOnPhone app, bool panicUser = false)
    {
        // The panic account has its own credentials and a different Home greeting, so the name
        // waited for below changes with it.
        if (panicUser)
            app.LogIn("11144477735", "Senha@456");
        else
            app.LogIn();
        // The popup shown at start sits over Home, so it is closed before the greeting is waited
        // for.
        app.CloseAlertPopup();
        WaitLoaded(app, panicUser ? "João Pereira!" : "Maria da Silva!");
        // "Sobre o aplicativo" is the last of the ten entries, so seeing it shows the menu list
        // has rendered.
        Open(app, "Mais", "Sobre o aplicativo");
    }

    /// <summary>
    /// Lets the page load until the expected text shows and no loading spinner is left (bounded).
    /// </summary>
    static void WaitLoaded(AppOnPhone app, string expected)
    {
        // WaitFor's result is not used here; if the text never came, the assert below fails and
        // prints the whole screen as its message.
        app.Phone.WaitFor(expected);
        Assert.True(app.Screen.Contains(expected) && !app.Screen.Contains("--- loading"), app.Screen);
    }

    /// <summary>Taps an entry and lets the page it opens load.</summary>
    static void Open(AppOnPhone app, string entry, string expected)
    {
        app.Phone.Tap(entry);
        WaitLoaded(app, expected);
    }

    /// <summary>
    /// Counts only list rows, which are the lines that start with "[Item]"; for example, the three
    /// FAQ questions give 3.
    /// </summary>
    static int Rows(AppOnPhone app) => app.Screen.Split('\n').Count(l => l.StartsWith("[Item]"));

    [Fact]
    public void MoreMenuShowsItsTenEntriesAndClosesTheLoading()
    {
        using var app = new AppOnPhone();
        OpenMore(app);

        var screen = app.Screen;
        foreach (var entry in Entries)
            Assert.Contains("[Item] " + entry, screen);
        Assert.DoesNotContain("--- loading", screen);

        // Back returns to Home, where the greeting follows a time-of-day salutation, hence the
        // leading comma.
        app.Phone.Tap("Voltar");
        Assert.Contains(", Maria da Silva!", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void OtherServicesOpensTheSiteOnlyWhenAcceptedAndCentral156Dials()
    {
        using var app = new AppOnPhone();
        OpenMore(app);

        // The first tap is cancelled, and no "[opens]" line may appear; only the second tap,
        // accepted with "Sim", may open the site.
        app.Phone.Tap("Outros serviços");
        app.Phone.Answer("Cancelar");
        Assert.DoesNotContain(app.Phone.Log, l => l.StartsWith("[opens]"));

        app.Phone.Tap("Outros serviços");
        app.Phone.Answer("Sim");
        // Central 156 also asks first, and after OK the log gains a dial entry for that number.
        app.Phone.Tap("Central 156");
        app.Phone.Answer("OK");

        Assert.Contains("[opens] https://www.gov.br/", app.Phone.Log);
        Assert.Contains("[dials] 156", app.Phone.Log);
        app.AssertNoCrash();
    }

    [Fact]
    public void OtherChannelsListsTheChannelsAndDialsTheOneTapped()
    {
        using var app = new AppOnPhone();
        OpenMore(app);

        // Each channel row reads "name | number"; tapping a name and answering OK dials its
        // number, for example 199.
        Open(app, "Outros canais de atendimento", "Defesa Civil");
        Assert.Contains("[Item] Ouvidoria | 1133970000", app.Screen);
        Assert.Contains("[Item] Defesa Civil | 199", app.Screen);

        app.Phone.Tap("Defesa Civil");
        app.Phone.Answer("OK");
        Assert.Contains("[dials] 199", app.Phone.Log);
        app.AssertNoCrash();
    }

    [Fact]
    public void SquareChannelsListsNamesAndAddresses()
    {
        using var app = new AppOnPhone();
        OpenMore(app);

        // The tap text is only the start of the menu label.
        Open(app, "Praças de atendimento", "Praça de Atendimento Sé");
        Assert.Contains("[Item] Praça de Atendimento Sé | Rua Líbero Badaró, 425 - Centro", app.Screen);
        Assert.DoesNotContain("--- loading", app.Screen);

        app.Phone.Tap("Voltar");
        Assert.Contains("[Item] Sobre o aplicativo", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void QnaSearchFiltersQuestionsAndAnswersAndAnEmptySearchRestoresTheList()
    {
        using var app = new AppOnPhone();
        OpenMore(app);

        Open(app, "Dúvidas frequentes", "Posso cancelar");
        // The unfiltered list holds three questions.
        Assert.Equal(3, Rows(app));

        // The search ignores case: "CANCELAR" in capitals still finds the question written in
        // lower case.
        app.Phone.Type("Perguntas", "CANCELAR");
        Assert.Contains("Posso cancelar uma solicitação?", app.Screen);
        Assert.Equal(1, Rows(app));

        // A match in the answer only counts too.
        app.Phone.Type("Perguntas", "busca de protocolo");
        Assert.Contains("Como acompanho a minha solicitação?", app.Screen);
        Assert.Equal(1, Rows(app));

        // Clearing the search box brings back all three rows.
        app.Phone.Type("Perguntas", "");
        Assert.Equal(3, Rows(app));

        app.Phone.Tap("Voltar");
        Assert.Contains("[Item] Sobre o aplicativo", app.Screen);

        // With the server gone the load fails; a search then finds nothing.
        app.Server.StopAsync().GetAwaiter().GetResult();
        app.Phone.Tap("Dúvidas frequentes");
        // The failed load raises an alert, answered with "ok"; with nothing loaded, any search
        // gives zero rows.
        app.Phone.Answer("ok");
        app.Phone.Type("Perguntas", "cancelar");
        Assert.Equal(0, Rows(app));
        app.AssertNoCrash();
    }

    [Fact]
    public void TermsPolicyAndDescomplicaShowTheServersTextFromTheMenu()
    {
        using var app = new AppOnPhone();
        OpenMore(app);

        // The expected text starts with "[Web]" followed by the page's opening words, so the body
        // shown is the text the server sent.
        Open(app, "Termos de uso", "[Web] Termos de uso Ao usar o aplicativo");
        app.Phone.Tap("Voltar");
        Open(app, "Política de privacidade", "[Web] Política de privacidade Os dados pessoais");
        app.Phone.Tap("Voltar");
        Open(app, "Descomplica SP", "[Web] Descomplica Escolha o serviço");
        app.Phone.Tap("Voltar");

        Assert.Contains("[Item] Sobre o aplicativo", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void TermsAndPolicyOpenFromTheLoginPageAndGoBackThere()
    {
        using var app = new AppOnPhone();
        // No user is logged in here: the intro is skipped and the portal login page is reached
        // through the other sign-in options.
        app.CloseAlertPopup();
        app.Phone.Tap("Pular");
        app.Phone.Tap("Outras formas de entrar");
        app.Phone.Tap("Entrar pelo portal");

        Open(app, "Política de privacidade", "[Web] Política de privacidade Os dados pessoais");
        app.Phone.Tap("Voltar");
        Open(app, "Termos de uso", "[Web] Termos de uso Ao usar o aplicativo");
        app.Phone.Tap("Voltar");

        // The CPF entry being back on screen shows that both pages returned to the login page
        // rather than to Home.
        Assert.Contains("[Entry CPF]", app.Screen);
        app.AssertNoCrash();
    }

    /// <summary>Opens the survey and answers its four ratings.</summary>
    static void Rate(AppOnPhone app, int information = 4, int visual = 3)
    {
        // Navegação and Avaliação geral are always 5; information and visual are parameters so
        // tests can send a missing or out-of-range rating.
        Open(app, "Avaliar o aplicativo", "Avalie o aplicativo");
        app.Phone.Pick("Informações", information.ToString());
        app.Phone.Pick("Navegação", "5");
        app.Phone.Pick("Visual", visual.ToString());
        app.Phone.Pick("Avaliação geral", "5");
    }

    [Fact]
    public void EvaluateAppSavesTheSurveyAndGoesBack()
    {
        using var app = new AppOnPhone();
        OpenMore(app);

        Rate(app);
        // "Em parte" calls for a description, which is typed below; the theory further down shows
        // it is refused without one.
        app.Phone.Check("Em parte");
        app.Phone.Type("Conte o que faltou", "Faltou um serviço");
        app.Phone.Tap("Enviar");

        Assert.Contains("Obrigado por responder nossa pesquisa!", app.Screen);
        app.Phone.Answer("Ok");
        Assert.Contains("[Item] Avaliar o aplicativo", app.Screen);

        // With no stored user the survey is saved all the same.
        app.Phone.Run(() => Microsoft.Maui.Storage.Preferences.Remove("User"));
        Rate(app);
        app.Phone.Check("Não");
        app.Phone.Tap("Enviar");
        Assert.Contains("Obrigado por responder nossa pesquisa!", app.Screen);
        app.AssertNoCrash();
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void EvaluateAppAsksForEveryAnswerBeforeSaving(bool partialWithoutDescription)
    {
        using var app = new AppOnPhone();
        OpenMore(app);

        // Both cases must be refused by the app itself: all ratings with "Em parte" but no text,
        // or a visual rating of 0, which counts as unanswered.
        if (partialWithoutDescription)
        {
            Rate(app);
            app.Phone.Check("Em parte");
        }
        else
            Rate(app, visual: 0);
        app.Phone.Tap("Enviar");

        Assert.Contains("Responda todas as perguntas para prosseguir.", app.Screen);
        app.Phone.Answer("Ok");
        // The Enviar button still showing means the form stayed open after the prompt.
        Assert.Contains("[Button] Enviar", app.Screen);
    }

    [Fact]
    public void EvaluateAppShowsTheServersRefusal()
    {
        using var app = new AppOnPhone();
        OpenMore(app);

        // Seven of five stars: the server refuses the survey.
        Rate(app, information: 7);
        app.Phone.Tap("Enviar");

        Assert.Contains("Avaliação incompleta.", app.Screen);
        app.Phone.Answer("Ok");
        Assert.Contains("[Button] Enviar", app.Screen);
        app.AssertNoCrash();
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void AboutShowsTheVersionAndItsLogoStartsThePanicRequestOnlyForAPanicUser(bool panicUser)
    {
        using var app = new AppOnPhone();
        OpenMore(app, panicUser);

        Open(app, "Sobre o aplicativo", "Versão 1.0");
        // The same logo tap leads to the map page only for the panic account; otherwise the About
        // page stays as it was.
        app.Phone.Tap("LogoCidadePreto");
        if (panicUser)
            Assert.True(app.Phone.WaitFor("Escolha o local no mapa"), app.Screen);
        else
            Assert.Contains("Versão 1.0", app.Screen);
        app.AssertNoCrash();
    }
}
