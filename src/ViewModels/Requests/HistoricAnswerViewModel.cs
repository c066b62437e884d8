/*
 * Shows one historic entry of a request: Shell navigation supplies the HistoricModel, LoadData
 * turns its text into an HTML page for a WebView, and the commands react to the user. The text
 * shown is the description when it may be shown, otherwise the reiteration reason. Links inside
 * the page and selected attachments are handed to the system launcher instead of being followed in
 * place. The Loaded flag, set by the first finished navigation, lets the generated page render
 * before link interception starts.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.Strings;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Networking;
using System.Diagnostics.CodeAnalysis;

namespace CynoTo.ViewModels.Requests
{
    [QueryProperty(nameof(HistoricModel), nameof(HistoricModel))]
    public partial class HistoricAnswerViewModel : BaseViewModel
    {
        /// <summary>
        /// Filled by Shell navigation through the QueryProperty attribute; LoadData and the
        /// attachment command read it and assume it is already set.
        /// </summary>
        [ObservableProperty]
        private HistoricModel historicModel;

        /// <summary>
        /// Text of the chosen attachment entry; the command reads an optional one-based number from
        /// its second space-separated word.
        /// </summary>
        [ObservableProperty]
        private string selectedItem;
        [ObservableProperty]
        private HtmlWebViewSource htmlSource;
        public HistoricAnswerViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
        {
        }

        [RelayCommand]
        async Task OpenLinkHistoricAttachment()
        {
            // Null means no entry is selected, so nothing is opened.
            if (SelectedItem != null)
            {
                // For "Item 3" the second word parses as 3 and gives index 2; with a single word
                // or a non-number second word, the first attachment (index 0) is used.
                var splittedItem = SelectedItem.Split(' ');
                int index = 0;
                if (splittedItem.Length > 1 && int.TryParse(splittedItem[1], out int currentIndex))
                {
                    index = currentIndex - 1;
                }

                // Only absolute http or https addresses are launched; any other string is ignored,
                // but the selection is still cleared.
                if (Uri.TryCreate(HistoricModel.HistoricAttachmentsList[index], UriKind.Absolute, out Uri? uri)
                    && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                    )
                {
                    await Launcher.OpenAsync(uri);
                }
                // Cleared so the list shows no selection after the attempt.
                SelectedItem = null;
            }
        }

        public async Task LoadData()
        {
            IsBusy = true;

            Controls.UserDialogs.Maui.UserDialogs.Instance.Loading(GeneralStrings.Loading);

            try
            {
                // HtmlSource is built on the main thread so the bound property changes there.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    var message = "";
                    // The description is used only when it is non-empty and ExibeResposta is true;
                    // otherwise a non-empty MotivoReiteracao is used, and if neither applies the
                    // body stays empty.
                    if (HistoricModel.Descricao != null && HistoricModel.Descricao.Length > 0 && HistoricModel.ExibeResposta == true)
                    {
                        message = HistoricModel.Descricao;
                    }
					else if (HistoricModel.MotivoReiteracao != null && HistoricModel.MotivoReiteracao.Length > 0)
					{
						message = HistoricModel.MotivoReiteracao;
					}

					var fontSize = "16";
					// The message is placed in the body as raw HTML. Once the DOM is ready, the
					// script rewrites every anchor to keep just its href, style and inner HTML,
					// and it uses the inner HTML as the href when none exists, so bare link text
					// becomes a working link.
					HtmlSource = new HtmlWebViewSource()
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
                                        {message}
                                    </body>
                                </html>"
					};
				});
            }
            catch (Exception ex) //error
            {
                // On failure the user sees the exception message and is taken back one page.
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ex.Message, AlertStrings.DisplayOkButton);
                await ShellNavigationHelper.GoBack();
            }
            finally
            {
                // Runs on every path, so the loading indicator shown above is always hidden.
                IsBusy = false;
                Controls.UserDialogs.Maui.UserDialogs.Instance.HideHud();
            }
        }

        /// <summary>
        /// False until the first navigation completes; until then Navigating lets every request
        /// through, so the generated HTML itself can load.
        /// </summary>
        private bool Loaded = false;

        [RelayCommand]
        public async Task Navigated(WebNavigatedEventArgs e)
        {
            Loaded = true;
        }

        [RelayCommand]
        public async Task Navigating(WebNavigatingEventArgs e)
        {
            if (Loaded == true)
            {
                if (e.Url != "about:blank" && e.Url != "https://0.0.0.0/" && e.Url != "app://0.0.0.0/")
                {
                    if (e.Url.Contains("http://") || e.Url.Contains("https://"))
                    {
                        e.Cancel = true;
                        await Launcher.OpenAsync(e.Url);
                        await Task.Delay(2000);
                    }
                }
            }


        }
    }
}
