/*
 * Shows a request type's HTML content in a web view, then moves on to the next step of the request
 * flow. LoadData copies the content and title from the RequestModel received through Shell
 * navigation onto bound properties on the main thread. Navigating sends web links to the system
 * launcher instead of the web view, and NavigateToNext picks the following page from the request's
 * flags, passing the same RequestModel along.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Controls.UserDialogs.Maui;
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.Strings;
using CynoTo.ViewModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CynoTo.ViewModel.Request;

[QueryProperty(nameof(RequestModel), nameof(RequestModel))]
public partial class RequestServiceContentViewModel : BaseViewModel
{
    [ObservableProperty]
    string contentHtmlText;
    [ObservableProperty]
    string title;
    [ObservableProperty]
    RequestModel requestModel;
    [ObservableProperty]
    HtmlWebViewSource htmlSource;

    bool Loaded;

    public RequestServiceContentViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
    {

    }

    public async Task LoadData()
    {
        IsBusy = true;
        // The update is only queued on the main thread, so IsBusy is reset in finally before it
        // runs, and errors inside it never reach the catch that shows an alert and goes back.
        try
        {

            // Execute all UI-related updates on the main thread
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Update UI-bound properties
                ContentHtmlText = RequestModel?.Content;

                // Update HtmlSource (also UI-related)
                HtmlSource = new HtmlWebViewSource()
                {
                    Html = ContentHtmlText
                };

                // Update Title (also UI-related)
                Title = RequestModel?.RequestTypeName;
                // Hides the loading HUD only after the bound properties are set.
                UserDialogs.Instance.HideHud();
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

    [RelayCommand]
    public async Task Navigating(WebNavigatingEventArgs e)
    {
        if (e.Url.Contains("http://") || (e.Url.Contains("https://") && !e.Url.Contains("0.0.0.0") && !e.Url.Contains("0.0.0.1")))
        {
            e.Cancel = true;
            await Launcher.OpenAsync(e.Url);
        }
    }

    [RelayCommand]
    public async Task NavigateToNext()
    {
        // Follows the same order as Continue on the map page, with a map step added first: hasMap
        // beats every other flag, so a request with a map always goes to RequestMapView next.
        if (RequestModel.hasMap)
        {
            await ShellNavigationHelper.GoTo("RequestMapView", new Dictionary<string, object> { { nameof(RequestModel), RequestModel } });
        }
        else if (RequestModel.NoDetail)
        {
            await ShellNavigationHelper.GoTo("SaveRequestView", new Dictionary<string, object> { { nameof(RequestModel), RequestModel } });
        }
        else if (!RequestModel.HasDescription && !RequestModel.IsAllowAnnonymous && !RequestModel.HasAppend)
        {
            if (RequestModel.HasDynamicForm)
            {
                await ShellNavigationHelper.GoTo("RequestDynamicFormView", new Dictionary<string, object> { { nameof(RequestModel), RequestModel } });
            }
            else
            {
                await ShellNavigationHelper.GoTo("SaveRequestView", new Dictionary<string, object> { { nameof(RequestModel), RequestModel } });
            }
        }
        else if (RequestModel.HasDescription || RequestModel.IsAllowAnnonymous || RequestModel.HasAppend)
        {
            await ShellNavigationHelper.GoTo("RequestBaseFormView", new Dictionary<string, object> { { nameof(RequestModel), RequestModel } });
        }
    }

}
