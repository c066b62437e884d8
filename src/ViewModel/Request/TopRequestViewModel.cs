/*
 * Lists request types fetched for the device platform, and acting on one either opens an external
 * link or starts a request on RequestMapView. LoadData needs a stored user. When the user is
 * missing or the server answers 401, it calls InvalidUser, which shows an alert, removes the
 * stored user, resets the main page to the introduction screen and then calls both logout
 * services. The constructor only creates an empty list, so LoadData must run to fill Model.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Controls.UserDialogs.Maui;
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.Models.User;
using CynoTo.Services.User;
using CynoTo.Services.Requests;
using CynoTo.Strings;
using CynoTo.View.Login;
using CynoTo.View.Popups;
using CynoTo.View.Request;
using CynoTo.ViewModels;
using CynoTo.ViewModels.Login;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Net;

namespace CynoTo.ViewModel.Request;

public partial class TopRequestViewModel : BaseViewModel
{
    [ObservableProperty]
    RequestModel requestModel;

    [ObservableProperty]
    ObservableCollection<TopRequestModel>? model;

    [ObservableProperty]
    TopRequestModel? selectedItem;

    public TopRequestViewModel(IConnectivity connectivity, IConfiguration configuration, INavNavigationHelper navNavigation) : base(connectivity, configuration, navNavigation)
    {
        // Bindings get an empty list until LoadData replaces it.
        Model = new ObservableCollection<TopRequestModel>();
    }

    [RelayCommand]
    async Task ItemSelected()
    {
        // An id of 0 marks an item that is opened through its externalUri after confirmation, and
        // any other id starts an in-app request of that type.
        if (SelectedItem.id == 0)
        {
            if (await AlertHelper.DisplayAlert(AlertStrings.GeneralAttentionTitle,
                                               ErrorStrings.RedirectMessage,
                                               AlertStrings.DisplayYesButton,
                                               AlertStrings.DisplayNoButton))
            {
                // If the user agrees but the item has no URI, the selection is cleared and the
                // method returns early. If the user declines, control falls through to the final
                // reset.
                if (!string.IsNullOrEmpty(SelectedItem.externalUri))
                {
                    await Browser.Default.OpenAsync(new Uri(SelectedItem.externalUri), BrowserLaunchMode.SystemPreferred);
                }
                else
                {
                    SelectedItem = null;
                    return;
                }
            }
        }
        else
        {
            // This assigns the backing field rather than the generated RequestModel property, so
            // no change notification is raised.
            requestModel = new RequestModel();
            requestModel.RequestTypeName = SelectedItem.name;
            requestModel.RequestTypeId = SelectedItem.id;
            requestModel.HasDynamicForm = SelectedItem.hasDynamicForm;

            // The stored user's IdUser is copied onto the request before navigation.
            UserModel user = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(PreferenceStrings.User, ""));
            requestModel.IdUser = user.IdUser;

            // The loading indicator stays up while navigation is awaited and goes away when it
            // completes. The request is passed under the "RequestModel" key.
            using (UserDialogs.Instance.Loading(GeneralStrings.Loading))
                await ShellNavigationHelper.GoTo("RequestMapView", new Dictionary<string, object>
            {
                { "RequestModel", requestModel}
            });
        }

        // The selection is cleared after both the link path and the navigation path.
        SelectedItem = null;
    }

    public async Task LoadData()
    {
        // IsBusy is true for the whole load, and the finally block resets it even on the early
        // return.
        IsBusy = true;

        string platform = DeviceInfo.Current.Platform.ToString();

        try
        {
            // With no saved user, deserializing the empty default yields null, which leads to the
            // sign-out path.
            var user = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(GeneralStrings.User, ""));

            if (user == null)
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await InvalidUser();
                });
                return;
            }

            RequestTypeServices service = new RequestTypeServices(appConfiguration);
            // User headers are added before the request is made.
            service.AddUserHeaders();
            List<TopRequestModel> response = await service.GetRequestType(platform);

            // The replacement is queued to the main thread, and IsLoaded is set without waiting
            // for it.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                Model = new ObservableCollection<TopRequestModel>(response);
            });


            IsLoaded = true;

        }
        catch (ExceptionHelper ex)
        {
            // Only a 401 signs the user out. Other ExceptionHelper codes show the general error.
            if (ex.ErrorCode == HttpStatusCode.Unauthorized)
            {
                // The sign-out is queued and not awaited, so the finally block runs first.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await InvalidUser();
                });
            }
            else
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
            }
        }
        catch (Exception ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle,
                                           ex.Message,
                                           AlertStrings.DisplayOkButton);
        }
        finally
        {
            IsBusy = false;
            UserDialogs.Instance.HideHud();
        }
    }

    public async Task InvalidUser()
    {
        // The alert is awaited, so the user dismisses it before any state is cleared.
        await AlertHelper.DisplayAlertT(AlertStrings.GeneralErrorTitle,
                                       ErrorStrings.Unauthorized,
                                       AlertStrings.DisplayOkButton);

        LoginService serviceLogin = new LoginService(appConfiguration);

        try
        {

            // The user is read before the preference is removed so that its IdUser is still
            // available to Logout.
            var user = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(GeneralStrings.User, ""));

            Preferences.Remove(PreferenceStrings.User);

            // The main page is replaced before the logout calls, so the screen changes even if
            // those calls throw. Their exceptions are discarded by the empty catch.
            NavNavigationHelper.NewMainPage(new IntroductionPageView(
                new IntroductionViewModel(connectivity, configuration, navNavigation)));

            await serviceLogin.Logout(user.IdUser);

            await serviceLogin.LogoutGovBr();
        }
        catch (Exception)
        {
        }
    }
}
