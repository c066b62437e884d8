/*
 * Loads the history of one request for display. It also loads the attachment links for each
 * history entry and for the request itself, and opens links or a history entry's detail page on
 * command. LoadData reads IdRequest, which Shell navigation fills through the query attribute, so
 * IdRequest must be set before LoadData runs. Each attachment list gets a matching list of "Anexo
 * n" labels. OpenLink turns a label back into an index into AttachmentsList.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Models.Configuration;
using CynoTo.Models.Request;
using CynoTo.Services.Requests;
using CynoTo.Strings;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Networking;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Controls.UserDialogs.Maui;
using CynoTo.Helpers;

namespace CynoTo.ViewModels.Request;

[QueryProperty(nameof(IdRequest), "IdRequest")]
public partial class HistoricDetailsViewModel : BaseViewModel
{
    [ObservableProperty]
    private int idRequest;

    [ObservableProperty]
    private ObservableCollection<HistoricModel> model;

    [ObservableProperty]
    private ObservableCollection<string> attachmentsList;

    [ObservableProperty]
    private ObservableCollection<string> attachmentsDisplayList;

    [ObservableProperty]
    private bool isVisibleAttachmentTitle;

    [ObservableProperty]
    private bool isLoading;

    public HistoricDetailsViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
    { }

    public async Task LoadData()
    {
        UserDialogs.Instance.Loading(GeneralStrings.Loading);

        this.IsLoading = true;

        try
        {
            RequestHistoricService service = new(appConfiguration);

            service.AddUserHeaders();

            var historicList = await service.GetHistoric(IdRequest);

            // The service list is reversed before filtering, so the entries keep the reverse of
            // the service's order.
            historicList = historicList.AsEnumerable().Reverse().ToList();

            // Walking from the end lets RemoveAt drop hidden entries without shifting the indices
            // still to be visited.
            for (int i = historicList.Count - 1; i >= 0; i--)
            {
                if (historicList[i].ExibeStatus == false)
                    historicList.RemoveAt(i);
            }

            var movModel = new ObservableCollection<HistoricModel>();

            foreach (var historic in historicList)
            {
                // Each entry costs one awaited service call, made one after another, so load time
                // grows with the number of entries.
                var attachmentsStatus = await service.GetHistoricAttachments(this.IdRequest, historic.Id);
                var attachmentsDisplayList = new List<string>();
                bool isVisibleAttachmentDisplay = false;

                if (attachmentsStatus.Count > 0)
                {
                    isVisibleAttachmentDisplay = true;

                    // The labels are 1-based and match positions in attachmentsStatus: three
                    // attachments give "Anexo 1", "Anexo 2" and "Anexo 3".
                    for (int i = 0; i < attachmentsStatus.Count; i++)
                    {
                        attachmentsDisplayList.Add($"Anexo {i + 1}");
                    }
                }

                movModel.Add(new HistoricModel
                {
                    Status = historic.Status,
                    Descricao = historic.Resposta,
                    Data = historic.DataAlteracao,
                    MotivoReiteracao = historic.MotivoReiteracao,
                    ExibeStatus = historic.ExibeStatus,
                    ExibeResposta = historic.ExibeResposta,
                    HistoricAttachmentsList = attachmentsStatus,
                    HistoricAttachmentsTitleList = attachmentsDisplayList,
                    IsVisibleAttachmentHistoricTitle = isVisibleAttachmentDisplay
                });
            }

            // Model is assigned before the request attachments are fetched, so a failure in that
            // later call still leaves the history shown.
            this.Model = movModel;

            this.AttachmentsList = new ObservableCollection<string>(await service.GetRequestAttachments(this.IdRequest));

            // The label list is rebuilt empty on every load, so labels from an earlier call do not
            // pile up.
            this.AttachmentsDisplayList = [];

            if (this.AttachmentsList.Count > 0)
            {
                this.IsVisibleAttachmentTitle = true;

                for (int i = 0; i < AttachmentsList.Count; i++)
                {
                    this.AttachmentsDisplayList.Add($"Anexo {i + 1}");
                }
            }
        }
        catch (Exception)
        {
            // Every failure, including a null list from the service, ends in the same generic
            // alert.
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
        }
        finally
        {
            // The hud and IsLoading are cleared whether the calls succeed or fail.
            UserDialogs.Instance.HideHud();

            this.IsLoading = false;
        }
    }

    [RelayCommand]
    private async Task OpenLink(string attachment)
    {
        // The label is parsed back to an index: "Anexo 3" splits into "Anexo" and "3", which gives
        // index 2. A label without a numeric second word falls back to index 0.
        string[] arr = attachment.Split(' ');
        int index = 0;

        if (arr.Length > 1 && int.TryParse(arr[1], out int result))
        {
            index = result - 1;
        }

        // Only absolute http or https addresses are handed to the system launcher; any other entry
        // is silently ignored.
        if (Uri.TryCreate(this.AttachmentsList[index], UriKind.Absolute, out Uri? uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
        {
            await Launcher.Default.OpenAsync(uri);
        }
    }

    [RelayCommand]
    private async Task OpenDetail(object parameter)
    {
        // A parameter that is not a HistoricModel does nothing, and the item is passed to the
        // answer page under the key "HistoricModel".
        if (parameter is HistoricModel item)
        {
            var parameters = new Dictionary<string, object>
            {
                { "HistoricModel", item }
            };

            await ShellNavigationHelper.GoTo("HistoricAnswerView", parameters);
        }
    }
}
