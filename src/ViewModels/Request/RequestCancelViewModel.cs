/*
 * Cancels a request. The user picks a cancellation reason, may edit the description, and the
 * cancellation is submitted. ApplyQueryAttributes stores the request passed in by Shell
 * navigation, and GetReasons fills the reason list. Choosing a reason fills Description with that
 * reason's default answer. Cancel then sends the request id, the selected reason and the
 * description, and reports the result.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Controls.UserDialogs.Maui;
using CynoTo.Helpers;
using CynoTo.Models.Configuration;
using CynoTo.Models.Request;
using CynoTo.Services.Requests;
using CynoTo.Strings;
using CynoTo.Strings.Request;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using System.Net;

namespace CynoTo.ViewModels.Request;

public partial class RequestCancelViewModel : BaseViewModel, IQueryAttributable
{
    [ObservableProperty]
    private RequestDetailsModel requestDetails;

    [ObservableProperty]
    private List<RequestCancelReasonModel> reasons;

    [ObservableProperty]
    private string description;

    public Command CancelRequestCommand { get; set; }
    private RequestCancelReasonModel item;

    RequestCancelReasonModel _selectedItem;

    public RequestCancelReasonModel SelectedItem
    {
        get
        {
            return _selectedItem;
        }
        set
        {
            // SetProperty raises the change notification. A null selection then stops here and
            // keeps the current Description.
            SetProperty(ref _selectedItem, value);

            if (_selectedItem == null) return;
            // Choosing a reason overwrites whatever the user typed with that reason's default
            // answer, including when the user picks a different reason again.
            this.Description = _selectedItem.DeafaultAnswer;
            item = _selectedItem;
        }
    }

    public RequestCancelViewModel(IConnectivity connectivity, IConfiguration configuration)
        : base(connectivity, configuration)
    {
        // The async lambda lets the command await Cancel.
        CancelRequestCommand = new Command(async () => await Cancel());
    }

    public async Task GetReasons()
    {
        IsBusy = true;

        try
        {
            var service = new RequestCancelService(appConfiguration);

            service.AddUserHeaders();

            this.Reasons = await service.GetReasons();
        }
        catch (ExceptionHelper ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.RequestDetailError, AlertStrings.DisplayOkButton);
            await ShellNavigationHelper.GoBack();
        }
        catch (Exception ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
            await ShellNavigationHelper.GoBack();
        }
        finally
        {
            IsBusy = false;
            UserDialogs.Instance.HideHud();
        }
    }

    private async Task Cancel()
    {
        IsBusy = true;

        // Without a selected reason, nothing is sent and the user is only warned.
        if (SelectedItem != null)
        {
            var service = new RequestCancelService(appConfiguration);

            service.AddUserHeaders();

            try
            {
                var cancelRequestModel = new CancelRequestModel
                {
                    IdRequest = requestDetails.idRequest.ToString(),
                    Reason = SelectedItem.Reason,
                    ReasonDetail = Description
                };

                await service.CancelRequest(cancelRequestModel);
                await AlertHelper.DisplayAlert(AlertStrings.GeneralAttentionTitle, "Solicitação cancelada com sucesso!", AlertStrings.DisplayOkButton);
                // On success the user returns to the root page rather than the previous one, since
                // the previous page showed the request before it was cancelled.
                await ShellNavigationHelper.GoBackToRoot();
            }
            catch (ExceptionHelper ex)
            {
                // A BadRequest status gets its own message, and every other status code gets the
                // generic service error.
                if (ex.ErrorCode == HttpStatusCode.BadRequest)
                {
                    await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.ReiterateFail, AlertStrings.DisplayOkButton);
                    return;
                }
                else
                {
                    await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
                    return;
                }
            }
            catch (Exception ex)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, "Não foi possivel cancelar a sua solicitação.", AlertStrings.DisplayOkButton);
                return;
            }
            finally
            {
                // The returns in the catch blocks still pass through this finally, so IsBusy is
                // always cleared once a reason was selected.
                IsBusy = false;
            }
        }
        else
        {
            IsBusy = false;
            await AlertHelper.DisplayAlert(RequestBaseFormStrings.AtencaoText, "Motivo não selecionado.", RequestBaseFormStrings.OkText);
        }
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // A missing "RequestDetails" key throws KeyNotFoundException, and a value of another type
        // throws InvalidCastException.
        this.RequestDetails = (RequestDetailsModel)query["RequestDetails"];
    }
}
