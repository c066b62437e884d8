/*
 * Drives the map step of the request flow. StartMap stores the map control and centres it on a
 * default location, and LoadMap then recentres it on the request's address and adds a pin for each
 * nearby request. Tapping a pin opens a popup; a true result saves a proximity request through the
 * service, shows the returned protocol and goes back to the root page. Continue picks the next
 * form page from the request's flags and passes the same RequestModel on. StartMap must run before
 * LoadMap, and view must be set before any pin is tapped.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Controls.UserDialogs.Maui;
using CynoTo.Helpers;
using CynoTo.Models.Address;
using CynoTo.Models.Request;
using CynoTo.Services.Requests;
using CynoTo.Strings;
using CynoTo.View.Popups;
using CynoTo.View.Request;
using CynoTo.ViewModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Maps;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Maps;
using Microsoft.Maui.Networking;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CynoTo.ViewModel.Request;

[QueryProperty(nameof(RequestModel), nameof(RequestModel))]
public partial class RequestMapComplementViewModel : BaseViewModel
{
    [ObservableProperty]
    RequestModel requestModel;

    public RequestMapComplementView view;
    public Location centerLocation;
    public Microsoft.Maui.Controls.Maps.Map map;

    public RequestMapComplementViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
    {
    }

    public void StartMap(Microsoft.Maui.Controls.Maps.Map map)
    {
        this.map = map;

        var mapSpan = new MapSpan(LocationHelper.GetDefaultLocation(), 0.01, 0.01);
        map.MoveToRegion(mapSpan);
    }

    public async Task LoadMap()
    {
        try
        {
            // Read outside the main-thread callback, so a null RequestModel or Address throws here
            // and is swallowed by the catch, while the finally still hides the loading HUD.
            var centerLocation = new Location(RequestModel.Address.Latitude, RequestModel.Address.Longitude);
            var mapSpan = new MapSpan(centerLocation, 0.01, 0.01);

            // Map changes are UI work, so they run on the main thread. The callback is only
            // queued, so it may run after the finally has hidden the HUD, and exceptions thrown
            // inside it never reach this catch.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                map.MoveToRegion(mapSpan);

                foreach (var request in RequestModel?.Address.proximityRequests)
                {
                    var position = new Location(request.Latitude, request.Longitude);
                    var pin = new PinModel
                    {
                        Location = position,
                        Label = "Reforçar solicitação",
                        Address = "",
                        Type = PinType.Place,
                        Request = request
                    };
                    // Each pin keeps its request, so PinTap can read it back from the sender.
                    pin.MarkerClicked += PinTap;
                    map.Pins.Add(pin);
                }
            });
        }
        catch (Exception)
        {
            return;
        }
        finally
        {
            UserDialogs.Instance.HideHud();
        }
    }

    public async void PinTap(object s, PinClickedEventArgs args)
    {
        // The sender is the PinModel built in LoadMap.
        var popUp = new RequestMapProximityPopupView((s as PinModel).Request, RequestModel);
        var result = await view.ShowPopupAsync(popUp);

        // Only a boolean true result saves; false, null or any other result type leaves the page
        // as it is.
        if (result is bool save)
        {
            if (save)
            {
                // The loading indicator is disposed when this block exits, including on the early
                // returns below.
                using (UserDialogs.Instance.Loading(GeneralStrings.Loading))
                {
                    var requestService = new RequestSaveService(appConfiguration);
                    requestService.AddUserHeaders();

                    var request = new SaveProximityRequestModel();
                    // A null IdUser is sent as 0.
                    request.IdUser = requestModel.IdUser.GetValueOrDefault();
                    request.RequestId = (s as PinModel).Request.IdRequest;

                    try
                    {
                        var protocol = await requestService.SaveProximityRequest(request);
                        await AlertHelper.DisplayAlertT("Sucesso", $"Solicitação reforçada com sucesso, o seu protrocolo é o {protocol}", AlertStrings.DisplayOkButton);
                        // On success the whole request flow is left by returning to the root page.
                        await ShellNavigationHelper.GoBackToRoot();
                        return;
                    }
                    catch (Exception)
                    {
                        await AlertHelper.DisplayAlertT(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
                        return;
                    }

                }
            }
        }
    }

    [RelayCommand]
    public async Task Continue()
    {
        // Order matters: NoDetail wins over the other flags. If none of description, anonymity or
        // append is enabled, the dynamic form or the save page comes next; if any of them is
        // enabled, the base form is shown. The last condition is the complement of the middle one,
        // so exactly one page is chosen. Example: NoDetail false and HasAppend true goes to
        // RequestBaseFormView.
        if (RequestModel.NoDetail)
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
