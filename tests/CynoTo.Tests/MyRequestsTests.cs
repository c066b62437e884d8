/*
 * Tests Home, the user's request list, details, history, cancel and complement screens.
 * AppOnPhone.Started builds the app, optionally editing PhoneSettings, and runs a login step;
 * LoggedIn and AtMyRequests wrap it with default credentials. Some tests also call the server
 * directly through app.AsUser(), an HttpClient acting as the user, to create or cancel requests
 * behind the app's back. ExpireStoredToken edits the saved "User" preference so the server refuses
 * the app's later calls. List rows are found by the "Protocolo: n" text inside "[Item]" lines.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using CynoTo.Device;
using CynoTo.ViewModels.Requests;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;

namespace CynoTo.Tests;

/// <summary>Issue 5: Home, the user's requests, details, history, cancel and complement.</summary>
public class MyRequestsTests
{
    /// <summary>
    /// The defaults are the first account; the panic tests pass the second account's CPF and
    /// password instead.
    /// </summary>
    static AppOnPhone LoggedIn(Action<PhoneSettings> setup = null, string cpf = "52998224725", string password = "Senha@123") =>
        AppOnPhone.Started(setup, app => app.LogIn(cpf, password));

    static AppOnPhone AtMyRequests(Action<PhoneSettings> setup = null) =>
        AppOnPhone.Started(setup, app =>
        {
            app.LogIn();
            app.Phone.Tap("Minhas solicitações");
        });

    /// <summary>The server stand-in's address, where the links it hands out point.</summary>
    static string Site(AppOnPhone app) => app.Server.Urls.First();

    /// <summary>The saved user's token replaced by one the server refuses.</summary>
    static void ExpireStoredToken(AppOnPhone app)
    {
        // The saved user is a JSON string; its token is read so it can be replaced.
        var user = app.Phone.Run(() => Preferences.Get("User", ""));
        // string.Replace swaps each occurrence of the old token text for "expired" and leaves the
        // rest of the saved JSON unchanged.
        app.Phone.Run(() => Preferences.Set("User", user.Replace(JsonDocument.Parse(user).RootElement.GetProperty("UserToken").GetString(), "expired")));
    }

    /// <summary>
    /// Returns null when no row shows that protocol, which is what the Null and NotNull checks rely
    /// on.
    /// </summary>
    static string Row(AppOnPhone app, string protocol) =>
        app.Screen.Split('\n').SingleOrDefault(l => l.StartsWith("[Item]") && l.Contains("Protocolo: " + protocol));

    [Fact]
    public void AStartWithASavedUserOpensHomeWithTheGreetingAndChecksVersionAndSession()
    {
        using var app = LoggedIn();
        // After a restart with a user still saved, the app must open the shell directly instead of
        // the intro.
        app.Restart();
        app.CloseAlertPopup();

        Assert.IsType<AppShell>(app.Phone.Run(() => Application.Current.MainPage));
        // The salutation depends on the time of day, so the pattern accepts all three.
        Assert.Matches(@"(Bom dia|Boa tarde|Boa noite), Maria da Silva!", app.Screen);

        // The session check on Home's next showing: the saved user is gone.
        app.Phone.Run(() => Preferences.Remove("User"));
        // Going to another page and back shows Home again, which runs the session check against
        // the now-missing user.
        app.Phone.Tap("Mais");
        app.Phone.Back();
        Assert.Contains("Não foi possível completar a solicitação", app.Screen);
        app.Phone.Answer("ok");
        Assert.Contains("Entrar com gov.br", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void HomeShowsTheUpdatePromptWhileTheServerWantsANewerVersion()
    {
        // Version 0.5 is older than the server asks for; after the store is opened the prompt
        // returns, because the version is still too old.
        using var app = LoggedIn(s => s.Version = "0.5");

        Assert.Contains("Aplicativo desatualizado", app.Screen);
        app.Phone.Answer("Ir para a loja");
        Assert.Contains(app.Phone.Log, l => l.StartsWith("[opens] https://play.google.com/store/apps/details"));
        Assert.True(app.Phone.WaitFor("Aplicativo desatualizado"));
    }

    [Fact]
    public void TheStartCachesTheConfigurationAndShowsTheServerAlertUntilTheUserOptsOut()
    {
        using var app = new AppOnPhone();
        Assert.Contains("Manutenção programada", app.Screen);
        // The configuration is stored as text in preferences, checked here through one value that
        // must appear in it.
        Assert.Contains("0.9", app.Phone.Run(() => Preferences.Get("Configuration", "")));

        // Opting out must outlast a restart: the next start reaches the intro ("Pular") with no
        // alert.
        app.Phone.Tap("Não exibir novamente");
        Assert.DoesNotContain("--- popup ---", app.Screen);

        app.Restart();
        Assert.Contains("Pular", app.Screen);
        Assert.DoesNotContain("Manutenção programada", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void HomeButtonsOpenTheirPages()
    {
        using var app = LoggedIn();

        app.Phone.Tap("Nova solicitação");
        Assert.Contains("Serviços mais solicitados", app.Screen);
        app.Phone.Back();
        app.Phone.Tap("Minhas solicitações");
        Assert.NotNull(Row(app, "1001"));
        app.Phone.Back();
        app.Phone.Tap("Mais");
        Assert.Contains("Termos de uso", app.Screen);
        app.Phone.Back();
        app.Phone.Tap("Meu perfil");
        Assert.Contains("maria.silva@example.com", app.Screen);
        app.Phone.Back();
        app.Phone.Tap("Chat");
        Assert.Contains(app.Phone.Log, l => l.StartsWith("[opens] https://api.whatsapp.com/send"));

        // Not flagged for panic: the title logo does nothing.
        app.Phone.Tap("logo156");
        Assert.Contains("Como podemos ajudar você hoje?", app.Screen);
        // Finds the one Frame whose tap gesture is bound to its view model's
        // MyRequestsButtonCommand, then checks the help text that screen readers get for it.
        var tile = app.Phone.Run(() => app.Phone.CurrentPage.GetVisualTreeDescendants().OfType<Frame>().Single(f =>
            f.GestureRecognizers.OfType<TapGestureRecognizer>().Any(g => g.Command == ((ViewModels.HomeRequestViewModel)f.BindingContext).MyRequestsButtonCommand)));
        Assert.Equal("Abre a lista das suas solicitações", app.Phone.Run(() => AutomationProperties.GetHelpText(tile)));
        app.AssertNoCrash();
    }

    [Fact]
    public void TheTitleLogoStartsThePanicRequestForAFlaggedUser()
    {
        // A position fix is given so the map opened by the logo has a place to start.
        using var app = LoggedIn(s => s.Location = new Location(-23.5614, -46.6559), "11144477735", "Senha@456");

        app.Phone.Tap("logo156");

        Assert.Contains("Geral", app.Screen);
        Assert.Contains("Escolha o local no mapa", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void MyRequestsListsEachRequestWithItsStatusCaptionAndColour()
    {
        using var app = AtMyRequests();

        // The full row format, including the double space after the protocol and the caption after
        // "Status: |".
        Assert.Equal("[Item] Buraco na via | Protocolo: 1002  | Status: | Em andamento", Row(app, "1002"));
        Assert.EndsWith("Finalizada", Row(app, "1001"));
        Assert.EndsWith("Aberta", Row(app, "1003"));
        // The colour is read from the list view model's item, not from the screen; "Em andamento"
        // maps to Gold.
        var colour = app.Phone.Run(() => ((MyRequestViewModel)app.Phone.CurrentPage.BindingContext).Model.Single(r => r.IdRequest == 1002).ColorByStatus);
        Assert.Equal(Colors.Gold, colour);
        app.AssertNoCrash();
    }

    [Fact]
    public void TheFilterNarrowsByStatusOrMonthAndJumpsToAProtocol()
    {
        using var app = AtMyRequests();

        // The first Filtrar opens the popup and the second applies the checked status.
        app.Phone.Tap("Filtrar");
        app.Phone.Check("Em andamento");
        app.Phone.Tap("Filtrar");
        Assert.NotNull(Row(app, "1002"));
        Assert.Null(Row(app, "1001"));

        // The filter's second tap clears it.
        app.Phone.Tap("Filtrar");
        Assert.NotNull(Row(app, "1001"));

        // A year picked before the month is kept; the list reaches the current year.
        app.Phone.Tap("Filtrar");
        // Picking the current year shows the year list reaches it; the later pick of 2024 must
        // survive picking the month.
        app.Phone.Pick("Ano", DateTime.Now.Year.ToString());
        app.Phone.Pick("Ano", "2024");
        app.Phone.Pick("Mês", "Maio");
        Assert.Contains("[Picker Ano] 2024", app.Screen);
        app.Phone.Tap("Filtrar");
        // May 2024 holds 1003 but not 1002.
        Assert.NotNull(Row(app, "1003"));
        Assert.Null(Row(app, "1002"));
        // Closes this filter before the protocol jump below.
        app.Phone.Tap("Filtrar");

        // The keyboard's return key in the protocol field goes to that request; a number too long
        // for a protocol leaves the popup open.
        app.Phone.Tap("Filtrar");
        // Eleven digits are too long for a protocol, so Enter keeps the popup open.
        app.Phone.Type("protocolo", "99999999999");
        app.Phone.Enter("protocolo");
        Assert.Contains("--- popup ---", app.Screen);
        app.Phone.Type("protocolo", "1001");
        app.Phone.Enter("protocolo");
        // This description belongs to 1001, which shows the jump opened that request's details.
        Assert.Contains("Lâmpada do poste em frente ao número 1578 apagada.", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void ATappedRequestShowsItsDetailsAndTheSurveyLinkOfAFinishedOne()
    {
        using var app = AtMyRequests();

        // "Lâmpada apagada" is request 1001, which is finished.
        app.Phone.Tap("Lâmpada apagada");

        var screen = app.Screen;
        Assert.Contains("1001", screen);
        Assert.Contains("Finalizada", screen);
        Assert.Contains("04/03/2024 às 08:15", screen);
        Assert.Contains("Avenida Paulista, 1578 - Bela Vista", screen);
        Assert.Contains("Lâmpada substituída.", screen);
        // A finished request offers neither Complementar nor Cancelar; the open 1003 checked below
        // has both.
        Assert.DoesNotContain("Complementar", screen);
        Assert.DoesNotContain("[Button] Cancelar", screen);
        app.Phone.Tap("Avaliar atendimento");
        // The survey link is built from the server's address with the protocol as a query value.
        Assert.Contains(app.Phone.Log, l => l == $"[opens] {Site(app)}/portal/pesquisa?protocolo=1001");

        app.Phone.Back();
        app.Phone.Tap("Remoção de entulho");
        Assert.Contains("[Button] Complementar", app.Screen);
        Assert.Contains("[Button] Cancelar", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void TheHistoryListsShownEntriesAndAttachmentsAndOpensAnEntrysAnswer()
    {
        using var app = LoggedIn();
        // A request with one attachment is created directly on the server; the response body is
        // the new protocol, which is then used to find its row.
        var body = new StringContent("""{"requestTypeId":101,"idUser":1,"description":"Com foto","attachmentList":["files/foto.png"]}""", Encoding.UTF8, "application/json");
        var protocol = app.AsUser().PostAsync("requests", body).Result.Content.ReadAsStringAsync().Result;
        app.Phone.Tap("Minhas solicitações");

        app.Phone.Tap("Protocolo: " + protocol);
        app.Phone.Tap("Histórico");
        app.Phone.Tap("Anexo 1");
        Assert.Contains(app.Phone.Log, l => l == $"[opens] {Site(app)}/files/foto.png");

        app.Phone.Back();
        app.Phone.Back();
        app.Phone.Tap("Lâmpada apagada");
        app.Phone.Tap("Histórico");
        var screen = app.Screen;
        Assert.Contains("Lâmpada substituída.", screen);
        // Only some of the request's history entries are listed, and this one must stay hidden.
        Assert.DoesNotContain("Vistoria interna agendada.", screen);
        // Tapping an entry opens its full answer in a "[Web]" page.
        app.Phone.Tap("Encaminhada à equipe");
        Assert.Contains("[Web] Encaminhada à equipe de iluminação.", app.Screen);

        // A history the server refuses shows the failure and leaves no loading over the page.
        app.Phone.Back();
        app.Phone.Back();
        // The token is spoiled while the details page is open, so the next history load is
        // refused.
        ExpireStoredToken(app);
        app.Phone.Tap("Histórico");
        Assert.Contains("Serviço indisponivel, favor tentar mais tarde", app.Screen);
        app.Phone.Answer("ok");
        Assert.DoesNotContain("--- loading", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void CancelSendsReasonAndDetailThenReturnsHome()
    {
        using var app = AtMyRequests();
        app.Phone.Tap("Remoção de entulho");
        app.Phone.Tap("Cancelar");

        // Picking the "engano" reason shows that reason's full sentence.
        app.Phone.Pick("motivo", "engano");
        Assert.Contains("Abri esta solicitação por engano.", app.Screen);
        app.Phone.Type("cancelamento", "Já resolvido pelo vizinho.");
        // The first Cancelar opened this form; this second one sends the reason and detail.
        app.Phone.Tap("Cancelar");

        Assert.Contains("Solicitação cancelada com sucesso!", app.Screen);
        app.Phone.Answer("ok");
        Assert.Contains("Como podemos ajudar você hoje?", app.Screen);
        app.Phone.Tap("Minhas solicitações");
        Assert.EndsWith("Cancelada", Row(app, "1003"));
        app.Phone.Tap("Remoção de entulho");
        app.Phone.Tap("Histórico");
        // The history joins the reason's sentence and the typed detail with a colon.
        Assert.Contains("Solicitação aberta por engano: Já resolvido pelo vizinho.", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void ACancelTheServerRefusesShowsReiterateFail()
    {
        using var app = AtMyRequests();
        app.Phone.Tap("Buraco na via");
        app.Phone.Tap("Cancelar");
        app.Phone.Pick("motivo", "resolvido");

        // Meanwhile the request is cancelled elsewhere.
        var body = new StringContent("""{"IdRequest":"1002","Reason":"Outro motivo"}""", Encoding.UTF8, "application/json");
        // Cancelling 1002 on the server first makes the app's own cancel fail; the form stays open
        // with its reason prompt.
        Assert.True(app.AsUser().PostAsync("request-cancel", body).Result.IsSuccessStatusCode);
        app.Phone.Tap("Cancelar");

        Assert.Contains("Não é possível reiterar a ocorrência não existe ou está finalizada", app.Screen);
        app.Phone.Answer("ok");
        Assert.Contains("Selecione o motivo", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void AComplementSendsItsTextAndPhotosAndReturnsHome()
    {
        // The camera and gallery return this file through MediaPath, so it is written to the temp
        // folder before the app starts.
        var photo = Path.Combine(Path.GetTempPath(), "cynoto-tests", "complement.png");
        Directory.CreateDirectory(Path.GetDirectoryName(photo));
        File.WriteAllBytes(photo, Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg=="));
        using var app = AtMyRequests(s => s.MediaPath = photo);
        app.Phone.Tap("Remoção de entulho");
        app.Phone.Tap("Complementar");

        // Sending with an empty description is refused with a prompt.
        app.Phone.Tap("Complementar");
        Assert.Contains("Preencha a descrição para continuar", app.Screen);
        app.Phone.Answer("ok");

        app.Phone.Type("complemento", "Mais entulho hoje");
        // Slot 1 takes the camera photo and slot 2 the gallery one; the second gallery pick
        // replaces slot 2, so two files are sent.
        app.Phone.Tap("Imagem 1");
        app.Phone.Tap("camera");
        app.Phone.Tap("Imagem 2");
        app.Phone.Tap("gallery");
        // A second photo in the same slot replaces the first.
        app.Phone.Tap("Imagem 2");
        app.Phone.Tap("gallery");
        app.Phone.Tap("Complementar");
        Assert.Contains("Solicitação registrada com sucesso!", app.Screen);
        app.Phone.Tap("Voltar ao início");
        Assert.Contains("Como podemos ajudar você hoje?", app.Screen);

        app.Phone.Tap("Minhas solicitações");
        app.Phone.Tap("Remoção de entulho");
        app.Phone.Tap("Histórico");
        app.Phone.Tap("Mais entulho hoje");
        // Two attachments give "Anexo 2" but no "Anexo 3", which shows the replaced photo was not
        // sent as well.
        Assert.Contains("Anexo 2", app.Screen);
        Assert.DoesNotContain("Anexo 3", app.Screen);
        app.Phone.Tap("Anexo 1");
        // Uploaded files are served under /files/ and keep their .png extension.
        Assert.Contains(app.Phone.Log, l => l.StartsWith($"[opens] {Site(app)}/files/") && l.EndsWith(".png"));
        app.AssertNoCrash();
    }

    [Fact]
    public void AnnexRequestPageViewShowsItsListOnItsRoute()
    {
        using var app = LoggedIn();

        // The page is reached by its route rather than through a button; Voltar must still lead
        // back to Home.
        app.Phone.Run(() => Shell.Current.GoToAsync("AnnexRequestPageView"));

        Assert.Contains("25/05/2019 ás 18h00", app.Screen);
        Assert.Contains("Buraco_Na_Via.png", app.Screen);
        app.Phone.Tap("Voltar");
        Assert.Contains("Como podemos ajudar você hoje?", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void ScrollingMyRequestsToItsEndLoadsTheNextPage()
    {
        using var app = LoggedIn();
        var user = app.AsUser();
        // Nine more requests, made on the user's other device: twelve in all.
        for (var i = 0; i < 9; i++)
            Assert.True(user.PostAsync("requests", new StringContent("""{"IdUser":1,"RequestTypeId":101,"Description":"Outro buraco"}""", Encoding.UTF8, "application/json")).Result.IsSuccessStatusCode);
        // A page size of 100 returns every request, newest first, as the order the app's list
        // should match.
        var newestFirst = JsonDocument.Parse(user.GetStringAsync("our-requests/1?page=1&size=100").Result).RootElement
            .EnumerateArray().Select(r => r.GetProperty("idRequest").GetInt32().ToString()).ToList();
        // Reads the protocol numbers of the listed rows in screen order.
        List<string> shown() => app.Screen.Split('\n').Select(l => System.Text.RegularExpressions.Regex.Match(l, @"^\[Item\].*Protocolo: (\d+)")).Where(m => m.Success).Select(m => m.Groups[1].Value).ToList();

        app.Phone.Tap("Minhas solicitações");
        // The first page shows ten of the twelve, and scrolling to the end adds the remaining two.
        Assert.Equal(newestFirst.Take(10), shown());
        app.Phone.Scroll();
        Assert.Equal(newestFirst, shown());
        Assert.Equal(12, newestFirst.Count);
        app.AssertNoCrash();
    }

    [Fact]
    public void ARefusedTokenOnTheListLogsTheUserOutToTheIntroduction()
    {
        using var app = LoggedIn();
        ExpireStoredToken(app);

        // Opening the list with a refused token must log the user out.
        app.Phone.Tap("Minhas solicitações");

        Assert.Contains("Não foi possível completar a solicitação", app.Screen);
        app.Phone.Answer("ok");
        Assert.Contains("Entrar com gov.br", app.Screen);
        // With the saved user removed, Get falls back to its default value.
        Assert.Equal("", app.Phone.Run(() => Preferences.Get("User", "")));
        app.AssertNoCrash();
    }
}
