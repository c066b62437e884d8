/*
 * Drives a map screen where the user picks the address for a request passed in through Shell
 * navigation. StartMap stores the map and centres it on a default location. LoadMap then checks
 * location permission and recentres on the request's existing address, or else on the device
 * position. The user either pans the map and selects its centre, which is turned into an address
 * for Model, or types a search whose result moves the map and clears the selection. Continue
 * validates Model and, once confirmed, writes it back into the request and navigates on; every
 * method that moves the map needs StartMap to have run first.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Views;
using CynoTo.Helpers;
using CynoTo.Models.Address;
using CynoTo.Models.Request;
using CynoTo.Services.Address;
using CynoTo.View.Popups;
using CynoTo.View.Request;
using CynoTo.ViewModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.Maps;
using Controls.UserDialogs.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Maps;
using Microsoft.Maui.Networking;
using System.Diagnostics.CodeAnalysis;
using CynoTo.Strings.Request;

namespace CynoTo.ViewModel.Request
{
    [QueryProperty(nameof(RequestModel), "RequestModel")]
    public partial class RequestMapViewModel : BaseViewModel
    {
        /// <summary>
        /// Filled by the Shell query parameter "RequestModel"; it is handed on to the next page
        /// after its Address is replaced.
        /// </summary>
        [ObservableProperty]
        private RequestModel requestModel;

        /// <summary>
        /// Address currently chosen; it starts as the request's own address in LoadMap and is
        /// replaced by each lookup.
        /// </summary>
        [ObservableProperty]
        private AddressModel model;

        /// <summary>
        /// Text shown for the chosen address; it holds the placeholder text until a map-centre
        /// lookup succeeds.
        /// </summary>
        [ObservableProperty]
        private string address;

        /// <summary>
        /// Set true only by a successful map-centre lookup; a text search resets it to false.
        /// </summary>
        [ObservableProperty]
        private bool isAddressSelected;

        /// <summary>
        /// Page used to show popups; it must be set before SearchAddress or Continue run.
        /// </summary>
        public RequestMapView view;

        /// <summary>
        /// Set by StartMap; every recentring and SelectAddress read it.
        /// </summary>
        public Microsoft.Maui.Controls.Maps.Map map;

        public RequestMapViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
        {
            Address = RequestMapStrings.TempAddressText;
            IsAddressSelected = false;
        }

        public void StartMap(Microsoft.Maui.Controls.Maps.Map map)
        {
            this.map = map;
            // A 0.01-degree span in latitude and longitude gives a close-up around the centre
            // point; every recentring below uses the same span.
            var mapSpan = new MapSpan(LocationHelper.GetDefaultLocation(), 0.01, 0.01);
            map.MoveToRegion(mapSpan);
        }

        public async Task LoadMap()
        {
            bool hasPermission = false;
            try
            {
                // The request's saved address is read before the permission check, so Model is set
                // even when permission is refused.
                Model = RequestModel.Address;
                hasPermission = true;
                // The permission request and its alert run on the UI thread; the lambda captures
                // hasPermission, which is read after the await completes.
                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    var status = await PermissionHelper.CheckAndRequestLocationPermission();
                    if (status != PermissionStatus.Granted)
                    {
                        hasPermission = false;
                        await AlertHelper.DisplayAlert(Strings.AlertStrings.GeneralErrorTitle, Strings.AlertStrings.AskingLocationPermission, Strings.AlertStrings.DisplayOkButton);
                        await ShellNavigationHelper.GoBackToRoot();
                    }
                });

                if (!hasPermission)
                {
                    return;
                }

                using (UserDialogs.Instance.Loading(Strings.GeneralStrings.Loading))
                {
                    Microsoft.Maui.Devices.Sensors.Location location;
                    // An existing address takes priority, so no device location lookup happens
                    // when the request already has one.
                    if (Model != null)
                    {
                        location = new Microsoft.Maui.Devices.Sensors.Location(Model.Latitude, Model.Longitude);
                        var mapSpan = new MapSpan(location, 0.01, 0.01);
                        // Posted to the main thread without awaiting, so the map may move after
                        // this method has returned.
                        MainThread.BeginInvokeOnMainThread(() => { map.MoveToRegion(mapSpan); });
                        return;
                    }

                    {
                        location = await LocationHelper.GetLocation();
                        // When the device position is not available, the default location is used.
                        location ??= LocationHelper.GetDefaultLocation();
                        var mapSpan = new MapSpan(location, 0.01, 0.01);
                        MainThread.BeginInvokeOnMainThread(() => { map.MoveToRegion(mapSpan); });
                    }

                    return;
                }

            }
            catch (Exception exc)
            {
                return;
            }
            finally
            {
                // Hides the loading dialog on every exit path, including the early return after a
                // refused permission.
                UserDialogs.Instance.HideHud();
            }
        }

        [RelayCommand]
        public async Task SelectAddress()
        {
            // Uses the centre of the currently visible region, which is the point under the
            // screen's centre after the user pans.
            await GetAddressByLatLong(map.VisibleRegion.Center);
        }

        [RelayCommand]
        public async Task SearchAddress()
        {
            // The popup gets the current Model, or an empty AddressModel when none exists yet; a
            // non-empty string result is used as the search text.
            var popup = new RequestMapAddressPopupView(connectivity, appConfiguration, Model ?? new AddressModel());
            string result = await view.ShowPopupAsync(popup) as string;
            if (!string.IsNullOrEmpty(result))
            {
                await GetByAddress(result);
            }
        }

        [RelayCommand]
        public async Task Continue()
        {
            if (!LocationHelper.ValidateAddress(Model))
            {
                // A true answer from the alert reopens the search popup; otherwise the screen is
                // left as it is.
                if (await AlertHelper.DisplayAlert(Strings.AlertStrings.GeneralAttentionTitle, Strings.AlertStrings.AddressError, Strings.AlertStrings.DisplayOkButton, Strings.AlertStrings.CancelAction))
                {
                    await SearchAddress();
                }
            }
            else
            {
                await CreateConfirmationPopup();
            }
        }

        private async Task GetAddressByLatLong(Microsoft.Maui.Devices.Sensors.Location location)
        {
            IsBusy = true;
            // IsNotBusy is kept as the inverse of IsBusy and is set right after each change.
            IsNotBusy = !IsBusy;

            try
            {
                using (UserDialogs.Instance.Loading(Strings.GeneralStrings.Loading))
                {
                    AddressServices service = new AddressServices(appConfiguration);
                    // Model is replaced by the service result, and Address then shows its
                    // Formatted text.
                    Model = await service.GetAddressByLatLong(location);

                    Address = Model.Formatted;
                    IsAddressSelected = true;
                    IsLoaded = true;
                }
            }
            catch (ExceptionHelper exc)
            {
                // ExceptionHelper carries its own ErrorMessage for the user, while other
                // exceptions show their Message.
                await AlertHelper.DisplayAlert(Strings.AlertStrings.GeneralErrorTitle, exc.ErrorMessage, Strings.AlertStrings.DisplayOkButton);
                return;
            }
            catch (Exception exc)
            {
                await AlertHelper.DisplayAlert(Strings.AlertStrings.GeneralErrorTitle, exc.Message, Strings.AlertStrings.DisplayOkButton);
                return;
            }
            finally
            {
                IsBusy = false;
                IsNotBusy = !IsBusy;
                // IsLoaded ends up true whether or not the lookup succeeded.
                IsLoaded = true;
            }
        }

        private async Task GetByAddress(string address)
        {
            IsBusy = true;
            IsNotBusy = !IsBusy;

            try
            {
                using (UserDialogs.Instance.Loading(Strings.GeneralStrings.Loading))
                {
                    AddressServices service = new AddressServices(appConfiguration);
                    // A text search sets Model and recentres the map, but Address goes back to the
                    // placeholder and IsAddressSelected to false.
                    Model = await service.GetByAddress(address);
                    Address = RequestMapStrings.TempAddressText;
                    IsAddressSelected = false;
                    Microsoft.Maui.Devices.Sensors.Location location = new Microsoft.Maui.Devices.Sensors.Location(Model.Latitude, Model.Longitude);
                    var mapSpan = new MapSpan(location, 0.01, 0.01);
                    MainThread.BeginInvokeOnMainThread(() => { map.MoveToRegion(mapSpan); });
                }
            }
            catch (ExceptionHelper exc)
            {
                await AlertHelper.DisplayAlert(Strings.AlertStrings.GeneralErrorTitle, exc.ErrorMessage, Strings.AlertStrings.DisplayOkButton);
                return;
            }
            catch (Exception exc)
            {
                await AlertHelper.DisplayAlert(Strings.AlertStrings.GeneralErrorTitle, exc.Message, Strings.AlertStrings.DisplayOkButton);
                return;
            }
            finally
            {
                IsBusy = false;
                IsNotBusy = !IsBusy;
            }
        }

        private async Task CreateConfirmationPopup()
        {
            var popup = new RequestMapPopupView(Model);
            object result = await view.ShowPopupAsync(popup);
            // Only a true bool result continues; false, null or any other type leaves the page
            // unchanged.
            if (result is bool resultado)
            {
                if (resultado)
                {
                    RequestModel.Address = Model;
                    // NoDetail requests skip the detail form and go straight to saving; both
                    // routes pass the same RequestModel under the key "RequestModel".
                    if (RequestModel.NoDetail)
                    {
                        await ShellNavigationHelper.GoTo(nameof(SaveRequestView), new Dictionary<string, object> { { "RequestModel", RequestModel } });
                    }
                    else
                    {
                        await ShellNavigationHelper.GoTo(nameof(RequestBaseFormView), new Dictionary<string, object> { { "RequestModel", RequestModel } });
                    }
                }
            }
        }
    }
}
