/*
 * Drives a new request from the type list through the map, the address check, the description and
 * attachment form and the optional dynamic form, to the protocol page. LoggedIn sets the phone's
 * position fix and the media file before logging in; OpenMap, ConfirmPlace and SendWithPhoto chain
 * those screens in that order. Results are checked on screen and also on the server, through Get,
 * which asks as the logged-in user. Each test starts a fresh app whose server already holds
 * requests 1001 to 1003, so the first new request is 1004.
 */
using System.Globalization;
using System.Net.Http.Headers;
using System.Text.Json;
using CynoTo.Device;
using Microsoft.Maui.Storage;

namespace CynoTo.Tests;

/// <summary>Issue 6: opening a new request, from the type to the saved request.</summary>
public class NewRequestTests
{
    const string Paulista = "Avenida Paulista, 1578 - Bela Vista, São Paulo - SP, 01310-200";

    static AppOnPhone LoggedIn(string location = "-23.5614,-46.6559", string media = null, string cpf = "52998224725", string password = "Senha@123") =>
        AppOnPhone.Started(s =>
        {
            // ParseLocation takes "lat,lon" text; "none" leaves the phone with no fix, as the map
            // default test uses.
            s.Location = PhoneSettings.ParseLocation(location);
            s.MediaPath = media;
        }, app => app.LogIn(cpf, password));

    // Home → Nova solicitação → the type: the map page.
    static void OpenMap(AppOnPhone app, string type)
    {
        app.Phone.Tap("Nova solicitação");
        app.Phone.Tap(type);
    }

    // On the map: the centre's address, Continuar, Confirmar.
    static void ConfirmPlace(AppOnPhone app)
    {
        // "Usar este local" takes the address at the map's centre, and Confirmar on the check page
        // moves on to the form, or for the panic shortcut files the request.
        app.Phone.Tap("Usar este local");
        app.Phone.Tap("Continuar");
        Assert.Contains("Confirme o endereço", app.Screen);
        app.Phone.Tap("Confirmar");
    }

    // From Home: a street-light request at the map's centre, with a description and the camera's photo, sent.
    static void SendWithPhoto(AppOnPhone app, string description)
    {
        OpenMap(app, "LÂMPADA APAGADA");
        ConfirmPlace(app);
        app.Phone.Type("Descreva a sua solicitação", description);
        // The camera returns the MediaPath file set in LoggedIn.
        app.Phone.Tap("Adicionar anexo");
        app.Phone.Tap("camera");
        app.Phone.Tap("Continuar");
    }

    static void GoToRoute(AppOnPhone app, string route) => app.Phone.Run(() => Shell.Current.GoToAsync(route));

    // The server's answer to the app's user, as the app would ask it.
    static JsonElement Get(AppOnPhone app, string path)
    {
        // The client sends as the user and is disposed after each call; the path is relative to
        // the server.
        using var client = app.AsUser();
        return JsonDocument.Parse(client.GetStringAsync(path).GetAwaiter().GetResult()).RootElement;
    }

    static string TempFile(string extension, int size)
    {
        // A new GUID name on each call, so every file is new; the content is size zero bytes, and
        // that size is what the upload test checks.
        var path = Path.Combine(Path.GetTempPath(), "cynoto-tests", Guid.NewGuid() + extension);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, new byte[size]);
        return path;
    }

    [Fact]
    public void TopRequestsListTheTypesAndAnOutsideTypeOpensItsLink()
    {
        using var app = LoggedIn();
        app.Phone.Tap("Nova solicitação");
        foreach (var name in new[] { "BURACO NA VIA", "LÂMPADA APAGADA", "REMOÇÃO DE ENTULHO", "OUTROS SERVIÇOS" })
            Assert.Contains("[Item] " + name, app.Screen);

        // A type handled outside the app shows an alert, then opens the portal link with
        // servico=0.
        app.Phone.Tap("OUTROS SERVIÇOS");
        Assert.Contains("--- alert ---", app.Screen);
        app.Phone.Answer("ok");
        Assert.Contains("[opens] " + app.Server.Urls.First() + "/portal/solicitacao?servico=0", app.Phone.Log);

        app.Phone.Tap("LÂMPADA APAGADA");
        Assert.Contains("Escolha o local no mapa", app.Screen);
        Assert.Contains("LÂMPADA APAGADA", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void AllServicesOpenSectionBySectionThenTheMap()
    {
        using var app = LoggedIn();
        // The route opens the full services list, grouped into sections.
        GoToRoute(app, "MultiRequestView");
        Assert.Contains("Ruas e calçadas", app.Screen);
        Assert.Contains("Como acompanhar sua solicitação", app.Screen);

        app.Phone.Tap("Ruas e calçadas");
        Assert.Contains("Remoção de entulho", app.Screen);
        app.Phone.Tap("Poda de árvore");
        Assert.Contains("Escolha o local no mapa", app.Screen);
        Assert.Contains("Poda de árvore", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void ServiceInformationShowsTheContentUnderItsName()
    {
        using var app = LoggedIn();
        GoToRoute(app, "MultiRequestView");
        app.Phone.Tap("Iluminação");
        app.Phone.Tap("Horário de manutenção");

        Assert.Contains("Horário de manutenção", app.Screen);
        Assert.Contains("de segunda a sábado, das 7h às 22h", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void MapStartsAtTheDefaultPlaceWithNoFixAndFindsASearchedAddress()
    {
        using var app = LoggedIn(location: "none");
        OpenMap(app, "LÂMPADA APAGADA");
        // With no fix, the map opens at a default centre and Continuar stays disabled.
        Assert.Contains("[Map] centre -23.5486,-46.6392", app.Screen);
        Assert.Contains("Continuar (disabled)", app.Screen);

        app.Phone.Tap("Buscar endereço");
        app.Phone.Type("Digite o endereço", "Augusta");
        app.Phone.Tap("Rua Augusta, 1500");
        // Choosing a search result moves the map's centre to that address.
        Assert.Contains("[Map] centre -23.558,-46.6614", app.Screen);

        ConfirmPlace(app);
        Assert.Contains("Descreva a sua solicitação", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void APhoneInBrazilianPortugueseFindsTheAddressAtTheMapsCentre()
    {
        // pt-BR writes a decimal comma; the server reads coordinates with a dot.
        var culture = CultureInfo.DefaultThreadCurrentCulture;
        // DefaultThreadCurrentCulture applies to the whole process, so it is restored in finally
        // to keep other tests unaffected.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.GetCultureInfo("pt-BR");
        try
        {
            using var app = LoggedIn();
            OpenMap(app, "LÂMPADA APAGADA");
            ConfirmPlace(app);
            Assert.Contains("Descreva a sua solicitação", app.Screen);
        }
        finally
        {
            CultureInfo.DefaultThreadCurrentCulture = culture;
        }
    }

    [Fact]
    public void BaseFormWantsADescriptionAndSendsTheChosenFile()
    {
        using var app = LoggedIn(media: TempFile(".pdf", 2048));
        OpenMap(app, "LÂMPADA APAGADA");
        ConfirmPlace(app);

        // Continuar with no description is refused.
        app.Phone.Tap("Continuar");
        Assert.Contains("Preencha a descrição para continuar", app.Screen);
        app.Phone.Answer("ok");

        app.Phone.Type("Descreva a sua solicitação", "Poste apagado há uma semana");
        app.Phone.Tap("Adicionar anexo");
        // The "attachment" option returns the .pdf file, and the server stores it with that
        // extension.
        app.Phone.Tap("attachment");
        app.Phone.Tap("Continuar");

        Assert.Contains("Protocolo: 1004", app.Screen);
        Assert.EndsWith(".pdf", Get(app, "request-attachments/1004")[0].GetString());
        app.AssertNoCrash();
    }

    [Fact]
    public void DynamicFormSendsItsFieldsWithTheRequest()
    {
        using var app = LoggedIn();
        OpenMap(app, "BURACO NA VIA");
        ConfirmPlace(app);
        app.Phone.Type("Descreva a sua solicitação", "Buraco fundo");
        app.Phone.Tap("Continuar");

        // This type has extra fields, which appear after the base form; Confirmar sends them with
        // the request.
        Assert.Contains("Tamanho do buraco", app.Screen);
        app.Phone.Pick("Tamanho do buraco", "Grande");
        app.Phone.Type("Ponto de referência", "Em frente ao museu");
        app.Phone.Tap("Confirmar");

        Assert.Contains("Protocolo: 1004", app.Screen);
        var details = Get(app, "request-details/1004?idUser=1");
        // The server's details HTML holds the typed reference, which shows the field values were
        // sent.
        Assert.Contains("Em frente ao museu", details.GetProperty("stringHtml").GetString());
        app.AssertNoCrash();
    }

    [Fact]
    public void SaveUploadsThePhotoShowsTheProtocolAndTheRequestIsListed()
    {
        using var app = LoggedIn(media: TempFile(".jpg", 4096));
        SendWithPhoto(app, "Lâmpada piscando");

        Assert.Contains("Protocolo: 1004", app.Screen);
        var photo = Get(app, "request-attachments/1004")[0].GetString();
        // The stored photo URL is downloaded directly, and all 4096 bytes must come back.
        using (var client = new HttpClient())
            Assert.Equal(4096, client.GetByteArrayAsync(photo).GetAwaiter().GetResult().Length);

        app.Phone.Back();
        Assert.Contains("Como podemos ajudar você hoje?", app.Screen);
        app.Phone.Tap("Minhas solicitações");
        Assert.Contains("Lâmpada apagada | Protocolo: 1004", app.Screen);
        app.AssertNoCrash();
    }

    [Fact]
    public void PanicShortcutFilesAGeneralRequestWithNoForm()
    {
        using var app = LoggedIn(cpf: "11144477735", password: "Senha@456");
        // The panic shortcut opens the map with the "Geral" type, and confirming the place files
        // the request with no form, so the description is "---".
        app.Phone.Tap("logo156");
        Assert.Contains("Geral", app.Screen);

        ConfirmPlace(app);
        Assert.Contains("Protocolo: 1004", app.Screen);
        var details = Get(app, "request-details/1004?idUser=2");
        Assert.Equal("---", details.GetProperty("description").GetString());
        Assert.Equal("Avenida Paulista, 1578 - Bela Vista", details.GetProperty("endereco").GetString());
        app.AssertNoCrash();
    }

    [Fact]
    public void AFailedUploadIsNotSavedAsAnEmptyAttachment()
    {
        // Over the server's 10 MB attachment limit: the upload is refused, the request itself would fit.
        using var app = LoggedIn(media: TempFile(".jpg", 12_000_000));
        SendWithPhoto(app, "Foto grande");

        // The failure arrives only after the upload, so the test waits for it; after "cancel" the
        // app is back on Home.
        Assert.True(app.Phone.WaitFor("não foi possível salvar seus dados"));
        app.Phone.Answer("cancel");
        Assert.Contains("Como podemos ajudar você hoje?", app.Screen);
        app.Phone.Tap("Minhas solicitações");
        // No 1004 in the list shows the request was not kept after its upload failed.
        Assert.DoesNotContain("Protocolo: 1004", app.Screen);
    }

    [Fact]
    public void APlaceOutsideTheCityOrWithAnIncompleteAddressIsRefused()
    {
        using var app = LoggedIn();
        OpenMap(app, "LÂMPADA APAGADA");
        app.Phone.Tap("Buscar endereço");
        app.Phone.Type("Digite o endereço", "Autonomistas");
        // An address outside the city is refused, and the map stays at the phone's position.
        app.Phone.Tap("Avenida dos Autonomistas");
        Assert.Contains("Corrija sua localização para ser em São Paulo", app.Screen);
        app.Phone.Answer("ok");
        Assert.Contains("[Map] centre -23.5614,-46.6559", app.Screen);

        // Found, but with no CEP: Continuar sends the user back to the search.
        app.Phone.Tap("Buscar endereço");
        app.Phone.Type("Digite o endereço", "Cachoeira");
        app.Phone.Tap("Estrada da Cachoeira");
        app.Phone.Tap("Usar este local");
        app.Phone.Tap("Continuar");
        Assert.Contains("Localização atual não confere com seu endereço", app.Screen);
        app.Phone.Answer("ok");
        // The search field is shown again and the confirmation page is not.
        Assert.Contains("Digite o endereço", app.Screen);
        Assert.DoesNotContain("Confirme o endereço", app.Screen);
    }
}
