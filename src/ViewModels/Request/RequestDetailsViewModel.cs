/*
 * Shows the details of one request. Shell navigation supplies the request id through
 * ApplyQueryAttributes, which has to run before GetRequestDetails reads IdRequest.
 * GetRequestDetails fetches the model for the stored user, sets the breadcrumb, visibility and
 * status flags from it, then hands the historic text to LoadHtml to build a WebView page. The
 * commands pass the loaded model on to the complement or cancel pages or open the survey link. The
 * Navigating handler sends web links tapped inside that page to the system browser.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Services.Requests;
using CynoTo.Models.Request;
using CynoTo.Strings;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using Microsoft.Maui.Media;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using CommunityToolkit.Maui.Core.Extensions;
using CynoTo.Models.User;
using CynoTo.Helpers;
using Controls.UserDialogs.Maui;

namespace CynoTo.ViewModels.Request;

public partial class RequestDetailsViewModel : BaseViewModel, IQueryAttributable
{
    /// <summary>
    /// Read once in the constructor from the JSON saved in Preferences; when nothing is stored,
    /// GetRequestDetails sends 0 as the user id.
    /// </summary>
    private UserModel user;

    /// <summary>
    /// Set true only when the loaded request has a satisfaction-survey link, which
    /// RateRequestCommand opens.
    /// </summary>
    [ObservableProperty]
    bool rateRequest;

    [ObservableProperty]
    bool htmlVisibility;

    [ObservableProperty]
    string stringHtml = "";

    [ObservableProperty]
    RequestDetailsModel requestDetailsModel;
    /// <summary>
    /// The complement and cancel commands pass the loaded model under the key "RequestDetails", so
    /// they should only run after GetRequestDetails has filled it; they show a loading HUD before
    /// navigating.
    /// </summary>
    public Command ComplementRequestCommand { get; set; }
    public Command GoToHistoricList {  get; set; }
    public Command CancelRequestCommand { get; set; }
    public Command RateRequestCommand { get; set; }

    public Label LabelStatus { get; set; }
    public Label LabelData { get; set; }

    [ObservableProperty]
    int idRequest;
    [ObservableProperty]
    bool isComp;
    [ObservableProperty]
    bool hasStatus;
    [ObservableProperty]
    bool isCancel;
    /// <summary>
    /// Breadcrumb image matching the request's step count; only steps 1 to 4 have an image.
    /// </summary>
    [ObservableProperty]
    ImageSource bread;
    [ObservableProperty]
    HtmlWebViewSource htmlSource;
    public RequestDetailsViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
    {
        RateRequest = false;
        user = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(GeneralStrings.User, ""));

        ComplementRequestCommand = new Command(async () =>
        {
            Dictionary<string, object> parametros = new()
            {
                { "RequestDetails", requestDetailsModel }
            };
            UserDialogs.Instance.Loading(GeneralStrings.Loading, null, true, MaskType.Black);
            await ShellNavigationHelper.GoTo("ComplementRequest", parametros);
        });

        CancelRequestCommand = new Command(async () =>
        {
            Dictionary<string, object> parametros = new()
            {
                { "RequestDetails", requestDetailsModel }
            };
            UserDialogs.Instance.Loading(GeneralStrings.Loading, null, true, MaskType.Black);
            await ShellNavigationHelper.GoTo("CancelRequest", parametros);
        });

        RateRequestCommand = new Command(() =>
        {
            OpemRateRequest();
        });
    }

    /// <summary>
    /// The Uri constructor throws on a null or malformed survey string; the empty catch swallows
    /// this, so the command then does nothing.
    /// </summary>
    public void OpemRateRequest()
    {
        try
        {
            Launcher.OpenAsync(new Uri(requestDetailsModel.pesquisaSatisfacao));
        }
        catch (Exception)
        {

        }
    }

    [RelayCommand]
    public async Task Historic()
    {
        // The key here is "IdRequest", spelled differently from the "idRequest" key this page
        // reads in ApplyQueryAttributes.
        await ShellNavigationHelper.GoTo("HistoricDetailsView", new Dictionary<string, object>
        {
            ["IdRequest"] = idRequest
        });
    }

    public async Task GetRequestDetails()
    {
        IsBusy = true;
        try
        {
            RequestDetailsService requestDetailsService = new(appConfiguration);
            requestDetailsService.AddUserHeaders();
            RequestDetailsModel = await requestDetailsService.GetRequestDetails(IdRequest, (user != null) ? user.IdUser : 0);
            // For example, steps = 3 loads "Breadcrumb3"; any value outside 1 to 4 leaves Bread as
            // it was.
            switch (requestDetailsModel.steps)
            {
                case 1:
                    Bread = ResourceHelper.GetImageSource("Breadcrumb1");
                    break;
                case 2:
                    Bread = ResourceHelper.GetImageSource("Breadcrumb2");
                    break;
                case 3:
                    Bread = ResourceHelper.GetImageSource("Breadcrumb3");
                    break;
                case 4:
                    Bread = ResourceHelper.GetImageSource("Breadcrumb4");
                    break;
            }

            IsCancel = requestDetailsModel.isCancel;

            // Controls whether the optional HTML block is shown; null or "" hides it.
            if(string.IsNullOrEmpty(requestDetailsModel.stringHtml)){
                HtmlVisibility = false;
            }
            else
            {
                HtmlVisibility = true; 
            }

            StringHtml = requestDetailsModel.stringHtml;

            // Complement is offered only for a Green or Gold status colour; for example, a Red
            // status gives IsComp = false.
            if(RequestDetailsModel.ColorByStatus != Colors.Green && RequestDetailsModel.ColorByStatus != Colors.Gold)
            {
                 IsComp = false;
            }
            else
            {
                IsComp = true;
            }

            // The same historic text is rendered by LoadHtml below, so HasStatus tells the view
            // whether there is anything to show.
            HasStatus = !string.IsNullOrEmpty(RequestDetailsModel.historic);

            IsLoaded = true;
            
            if(!string.IsNullOrEmpty(requestDetailsModel.pesquisaSatisfacao))
            {
                RateRequest = true;
            }

            await LoadHtml(RequestDetailsModel.historic);

        } catch(ExceptionHelper ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.RequestDetailError, AlertStrings.DisplayOkButton);
            await ShellNavigationHelper.GoBack();
        }
        catch(Exception ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
            await ShellNavigationHelper.GoBack();
        }
        finally
        {
            // Runs on success and on failure, so the busy flag is cleared and the loading HUD is
            // hidden either way.
            IsBusy = false;
            UserDialogs.Instance.HideHud();
        }
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The cast throws if the key is missing or the value is not a boxed int.
        IdRequest = (int)query["idRequest"];
    }

    /// <summary>
    /// Wraps the given fragment, inserted as raw markup, in a page with a fixed font size and a
    /// script that rebuilds every link.
    /// </summary>
    public async Task LoadHtml(string contentHtmlText)
    {
        IsBusy = true;

        string fontSize = "16";

        try
        {
            // BeginInvokeOnMainThread queues the assignment and returns at once, so the finally
            // block can clear IsBusy before HtmlSource changes.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Braces are doubled because this is an interpolated string, and "" gives a single
                // quote. The script keeps only each link's href, style and inner text; a link with
                // no href uses its text, so <a>page</a> becomes <a href="page" style="">page</a>.
                HtmlSource = new HtmlWebViewSource
                {
                    Html = $@"
                                <html>
                                    <head>
                                        <style>
                                            body {{
                                                font-size: {fontSize}px; /* Define o tamanho da fonte para todo o texto */
                                            }}
                                            a {{
                                                color: blue; /* Define a cor azul para todos os links */
                                                text-decoration: underline; /* Adiciona sublinhado para os links */
                                            }}
                                        </style>
                                        <script type='text/javascript'>
                                                document.addEventListener('DOMContentLoaded', function() {{
                                                    // Seleciona todos os elementos <a> na página
                                                    var links = document.getElementsByTagName('a');

                                                    // Percorre todos os links e remove atributos indesejados
                                                    for (var i = 0; i < links.length; i++) {{
                                                        var link = links[i];
                                                        // Armazena o href, o style e o texto do link
                                                        var url = link.getAttribute('href');
                                                        var style = link.getAttribute('style');
                                                        var text = link.innerHTML; // Captura o texto do link

                                                        // Se o link não tem um href, usa o texto como href
                                                        if (!url) {{
                                                            url = text; // Define o href como o texto do link
                                                        }}

                                                        // Cria um novo link apenas com o href, o style e o texto
                                                        link.outerHTML = '<a href=""' + url + '"" style=""' + (style || '') + '"">' + text + '</a>';
                                                    }}
                                                }});
                                            </script>
                                    </head>
                                    <body>
                                        {contentHtmlText}
                                    </body>
                                </html>"
                };
                                    });
        }
        catch (Exception ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ex.Message, AlertStrings.DisplayOkButton);
            await ShellNavigationHelper.GoBack();
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Stays false until the first Navigated event, so the WebView's initial load of the generated
    /// HTML is never intercepted.
    /// </summary>
    private bool Loaded;

    [RelayCommand]
    public async Task Navigated(WebNavigatedEventArgs e)
    {
        Loaded = true;
    }

    [RelayCommand]
    public async Task Navigating(WebNavigatingEventArgs e)
    {
        // After the first load, the blank page and the listed base addresses are still let
        // through, so only other navigations are checked.
        if (Loaded &&
            e.Url != "about:blank" &&
            e.Url != "https://0.0.0.0/" &&
            e.Url != "app://0.0.0.0/")
        {
            if (e.Url.Contains("http://") || e.Url.Contains("https://"))
            {
                e.Cancel = true;

                await Launcher.OpenAsync(e.Url);
                // Keeps the command busy for two seconds after the launch is handed off.
                await Task.Delay(2000);
            }
        }
    }
}
