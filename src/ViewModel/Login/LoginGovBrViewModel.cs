/*
 * Drives the gov.br login screen. The login command calls LoginService and stores the returned
 * user as JSON in Preferences. It then moves to the shell main page. The other commands open a
 * help page in the browser, push the portal login view, or open the privacy and terms pages, each
 * built with its own view model.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CynoTo.Helpers;
using CynoTo.Models.User;
using CynoTo.Services.User;
using CynoTo.Strings;
using CynoTo.View.Login;
using CynoTo.ViewModels;
using CynoTo.ViewModels.More;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Networking;
using CynoTo.View.More;
using Microsoft.Maui.Controls;
using Controls.UserDialogs.Maui;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;

namespace CynoTo.ViewModel.Login
{
    public partial class LoginGovBrViewModel : BaseViewModel
    {
        #region Properties
        [ObservableProperty]
        private IConfiguration config;

        [ObservableProperty]
        private bool isVisibleButton = true;

        string cpf = string.Empty;
        string password = string.Empty;
        #endregion

        #region ViewModel
        /// <summary>
        /// The configuration goes to the base and is also kept in the observable config field.
        /// LoginGovBr builds its service from the base's appConfiguration, not from this field.
        /// </summary>
        public LoginGovBrViewModel(IConnectivity connectivity, IConfiguration configuration, INavNavigationHelper navNavigation) : base(connectivity, configuration, navNavigation) { this.config = configuration; }

        [RelayCommand]
        async Task OpenTips()
        {
            await Browser.OpenAsync("https://www.gov.br/governodigital/pt-br/conta-gov-br/conta-gov-br/");
        }
        #endregion
        #region Methods

        [RelayCommand]
        private async Task LoginGovBr()
        {
            try
            {
                IsBusy = true;

                UserModel response;

                // The loading dialog covers only the service call. Leaving the using block
                // disposes it before the response is checked.
                using (Controls.UserDialogs.Maui.UserDialogs.Instance.Loading(GeneralStrings.Loading))
                {

                    LoginService service = new LoginService(this.appConfiguration);

                    response = await service.LoginGovBr();

                }
                // A response marked HasConflict is neither stored nor navigated from; the method
                // only clears IsBusy.
                if (!response.HasConflict)
                {
                    // The whole user model is saved as JSON under PreferenceStrings.User before
                    // any navigation happens, so the main page can read it from Preferences.
                    Preferences.Set(PreferenceStrings.User, JsonConvert.SerializeObject(response));

                    UserDialogs.Instance.Loading(GeneralStrings.Loading);

                    ShellNavigationHelper.GoToShellMainPage(configuration, connectivity);

                    await ShellNavigationHelper.GoTo("..");

                    IsBusy = false;
                }
                IsBusy = false;
            }
            catch (Exception ex)
            {
                // Any exception ends here, including one from reading HasConflict on a null
                // response. The user sees only the fixed login-failure text, not the exception
                // message.
                await AlertHelper.DisplayAlert(AlertStrings.GeneralAttentionTitle, ErrorStrings.LoginGeneralFail, AlertStrings.DisplayOkButton);
                IsBusy = false;
            }
        }
        #endregion
        /// <summary>
        /// Pushes the portal login view through the navigation helper given to the constructor.
        /// Policy and TermsOfService use the static NavNavigationHelper instead.
        /// </summary>
        [RelayCommand]
        public async Task Login() => await navNavigation.PushAsync<LoginPortalView>();


        /// <summary>
        /// The privacy page gets a new view model that shares this instance's connectivity and
        /// configuration. The true flag is passed through as it stands.
        /// </summary>
        [RelayCommand]
        public async Task Policy() => await NavNavigationHelper.GoForward(new PolicyOfPrivacyPageView(new PolicyOfPrivacyViewModel(this.connectivity, this.configuration, true)));


        [RelayCommand]
        public async Task TermsOfService() => await NavNavigationHelper.GoForward(new TermsOfUsePageView(new TermsOfUseViewModel(this.connectivity, this.configuration, true)));

    }
}
