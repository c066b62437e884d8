/*
 * Backs the login screen. It holds the entered Cpf and password, toggles password visibility along
 * with its eye icon, and runs the login command. Login blocks re-entry with IsBusy, checks both
 * fields, requests notification permission and registers for push so the Firebase token can go
 * with the credentials. It then saves the returned user as JSON in Preferences and opens the main
 * shell. Failures become alerts chosen by exception type and HTTP status, and three more commands
 * push the policy, terms and password recovery pages.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Networking;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using Plugin.FirebasePushNotifications;
using Controls.UserDialogs.Maui;

using CynoTo.Services.User;
using CynoTo.Models.User;
using CynoTo.Helpers;
using CynoTo.Strings;
using CynoTo.ViewModels;

using CynoTo.View.More;
using CynoTo.ViewModels.More;
using CynoTo.View.Login;
using CynoTo.ViewModels.Login;

namespace CynoTo.ViewModel.Login;

public partial class LoginPortalViewModel(
        IConnectivity connectivity,
        IConfiguration configuration,
        IFirebasePushNotification firebasePushNotification,
        INavNavigationHelper navNavigation
    ) : BaseViewModel(connectivity, configuration, navNavigation)
{
    /// <summary>
    /// Injected push service; Login reads its Token only after awaiting registration.
    /// </summary>
    public IFirebasePushNotification firebasePushNotification = firebasePushNotification;

    [ObservableProperty]
    private string cpf = string.Empty;


    [ObservableProperty]
    private ImageSource iconEye = ResourceHelper.GetImageSourceFromFile("eye.png");


    [ObservableProperty]
    private string password = string.Empty;

    /// <summary>
    /// Starts true to match the initial eye.png icon, and ShowOrHidePassword keeps the flag and the
    /// icon in step.
    /// </summary>
    [ObservableProperty]
    private bool showPass = true;

    [RelayCommand]
    private void ShowOrHidePassword()
    {
        ShowPass = !ShowPass;
        // The icon follows the new flag value: true gives eye.png and false gives eyehide.png.
        IconEye = ShowPass ? ResourceHelper.GetImageSourceFromFile("eye.png") : ResourceHelper.GetImageSourceFromFile("eyehide.png");
    }

    [RelayCommand]
    public async Task Login()
    {
        // Repeated taps return here while a login is running, and each return and catch below
        // clears IsBusy again.
        if (IsBusy == false)
        {
            IsBusy = true;
        }
        else
        {
            return;
        }

        // Checked before any permission or network work, so empty input triggers no push
        // registration.
        if (string.IsNullOrEmpty(Password) || string.IsNullOrEmpty(Cpf))
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.FillAllFilds, AlertStrings.DisplayOkButton);
            IsBusy = false;

            return;
        }
        try
        {
            await PermissionHelper.CheckAndRequestNotificationPermission();
            await firebasePushNotification.RegisterForPushNotificationsAsync();

            // Read after the awaited registration so the login request carries the token it
            // produced.
            var fcmToken = firebasePushNotification.Token;


            LoginService loginService = new LoginService(appConfiguration);

            UserDialogs.Instance.Loading(GeneralStrings.Loading);
            // For example, if GetCpf yields "123" and Password is "abc", the string "123:abc" goes
            // to StringHelper.ToBase64.
            UserModel user = await loginService.Login(StringHelper.ToBase64(StringHelper.GetCpf(Cpf) + ":" + Password), fcmToken);

            // The returned user is stored as JSON under PreferenceStrings.User before navigation.
            Preferences.Set(PreferenceStrings.User, JsonConvert.SerializeObject(user));

            ShellNavigationHelper.GoToShellMainPage(
                 configuration: configuration,
                 connectivity: connectivity);

            IsBusy = false;
        }
        catch (ExceptionHelper ex)
        {
            // Unauthorized shows the LoginFail message, and every other status shows
            // LoginGeneralFail.
            if (ex.ErrorCode == HttpStatusCode.Unauthorized)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralAttentionTitle, ErrorStrings.LoginFail, AlertStrings.DisplayOkButton);
                IsBusy = false;
                UserDialogs.Instance.HideHud();
            }
            else
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralAttentionTitle, ErrorStrings.LoginGeneralFail, AlertStrings.DisplayOkButton);
                IsBusy = false;
                UserDialogs.Instance.HideHud();
            }
        }
        catch (Exception)
        {
            // Catches any other failure, including one from the permission or push registration
            // steps.
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
            IsBusy = false;
            UserDialogs.Instance.HideHud();
        }

    }
    [RelayCommand]
    public async Task Policy()
    {
        // Each of these commands builds a new page and view model from this view model's
        // connectivity and configuration.
        await NavNavigationHelper.GoForward(new PolicyOfPrivacyPageView(new PolicyOfPrivacyViewModel(connectivity, configuration, true)));
    }
    [RelayCommand]
    public async Task TermsOfService()
    {
        await NavNavigationHelper.GoForward(new TermsOfUsePageView(new TermsOfUseViewModel(connectivity, configuration, true)));
    }
    [RelayCommand]
    public async Task PasswordRecovery()
    {
        await NavNavigationHelper.GoForward(new RecoverPasswordPageView(new RecoverPasswordViewModel(connectivity, configuration)));
    }
}
