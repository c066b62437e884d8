/*
 * Shows the HTML content for the request type passed as RequestModel through Shell navigation.
 * LoadData calls GetRequestFixedForm with the type id and 1, then sets ContentHtmlText and Title
 * on the main thread. On failure it alerts and navigates back. It never shows a loading HUD; it
 * only hides one.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Controls.UserDialogs.Maui;
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.Services.Requests;
using CynoTo.ViewModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using System;
using System.Threading.Tasks;

namespace CynoTo.ViewModel.Request;

[QueryProperty(nameof(RequestModel), nameof(RequestModel))]
public partial class RequestContentViewModel(IConnectivity connectivity, IConfiguration configuration) : BaseViewModel(connectivity, configuration)
{
    [ObservableProperty]
    private string contentHtmlText;

    [ObservableProperty]
    private string title;

    [ObservableProperty]
    private RequestModel requestModel;

    public async Task LoadData()
    {
        IsBusy = true;
        try
        {
            var service = new RequestFormService(appConfiguration);

            service.AddUserHeaders();

            var response = await service.GetRequestFixedForm(RequestModel.RequestTypeId, 1);

            // The HUD is hidden inside the callback, so it stays up until the content is assigned,
            // while IsBusy can become false before that.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                ContentHtmlText = response.Content;
                Title = RequestModel?.RequestTypeName;
                UserDialogs.Instance.HideHud();
            });
        }
        catch (Exception ex)
        {
            UserDialogs.Instance.HideHud();
            await AlertHelper.DisplayAlert(Strings.AlertStrings.GeneralErrorTitle, ex.Message, Strings.AlertStrings.DisplayOkButton);
            await ShellNavigationHelper.GoBack();
        }
        finally
        {
            IsBusy = false;
        }
    }
}
