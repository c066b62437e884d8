/*
 * Backs the introduction screen by loading its images into bindable properties and wiring its
 * commands to navigation, a login flow and an external page. The login flow calls LoginService,
 * stores the returned user as JSON in Preferences and moves to the shell's main page, but only
 * when the user has no conflict. Search opens a popup that needs the page reference in view, and
 * acts on the type of the value the popup returns. GetPermissions asks for camera, storage,
 * location and notification permissions one after another on the main thread.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.Models.User;
using CynoTo.Services.User;
using CynoTo.Strings;
using CynoTo.View.Login;
using CynoTo.View.Popups;
using CynoTo.View.Request;
using CynoTo.ViewModels.Popups;
using CynoTo.ViewModels.Request;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;

namespace CynoTo.ViewModels.Login
{
    public partial class IntroductionViewModel : BaseViewModel
    {
        #region

        /// <summary>
        /// Must be set by the page before the Search command runs, because Search shows its popup
        /// through this reference.
        /// </summary>
        public View.Login.IntroductionPageView view;

        #endregion

        #region Imagem

        private ImageSource backgroundIntroduction;
        public ImageSource BackgroundIntroduction
        {
            get { return backgroundIntroduction; }
            set { SetProperty(ref backgroundIntroduction, value); }
        }

        private ImageSource logoHeader;
        public ImageSource LogoHeader
        {
            get { return logoHeader; }
            set { SetProperty(ref logoHeader, value); }
        }

        private ImageSource topContent;
        public ImageSource TopContent
        {
            get { return topContent; }
            set { SetProperty(ref topContent, value); }
        }

        private ImageSource topContentExtra;
        public ImageSource TopContentExtra
        {
            get { return topContentExtra; }
            set { SetProperty(ref topContentExtra, value); }
        }

        private ImageSource centerContent;
        public ImageSource CenterContent
        {
            get { return centerContent; }
            set { SetProperty(ref centerContent, value); }
        }

        private ImageSource logoFooter;
        public ImageSource LogoFooter
        {
            get { return logoFooter; }
            set { SetProperty(ref logoFooter, value); }
        }

        private ImageSource imgNewIcon;
        public ImageSource ImgNewIcon
        {
            get { return imgNewIcon; }
            set { SetProperty(ref imgNewIcon, value); }
        }

        private ImageSource imgText;
        public ImageSource ImgText
        {
            get { return imgText; }
            set { SetProperty(ref imgText, value); }
        }

        private ImageSource tempImg;
        public ImageSource TempImg
        {
            get { return tempImg; }
            set { SetProperty(ref tempImg, value); }
        }
        #endregion

        #region Commands
        public Command LoginCommand { get; set; }
        public Command SignUpCommand { get; set; }
        public Command OpenUrlCommand { get; set; }
        #endregion



        #region Contructor

        public IntroductionViewModel(IConnectivity connectivity, IConfiguration configuration, Helpers.INavNavigationHelper navNavigation) : base(connectivity, configuration, navNavigation)
        {
            // Login goes to a separate page, while SignUpCommand below runs the LoginGovBr flow
            // directly from this screen.
            LoginCommand = new Command(async () => await navNavigation.PushAsync<LoginGovBrPageView>());
            OpenUrlCommand = new Command(async () => await Launcher.OpenAsync("https://services.example/portal/servicos/informacao?servico=4454"));
            SignUpCommand = new Command(async () => await LoginGovBr());


            // Each image is loaded once here; SetProperty raises change notifications so the bound
            // page picks up every assignment.
            BackgroundIntroduction = ResourceHelper.GetImageSourceFromFile("imagem_fundo.png");
            LogoHeader = ResourceHelper.GetImageSourceFromFile("icon.png");
            TopContent = ResourceHelper.GetImageSourceFromFile("imagem_fundo_topo.png");
            CenterContent = ResourceHelper.GetImageSourceFromFile("imagem_fundo_conteudo.png");
            LogoFooter = ResourceHelper.GetImageSourceFromFile("logo_cidade.png");
            ImgNewIcon = ResourceHelper.GetImageSourceFromFile("imagewo.png");
            ImgText = ResourceHelper.GetImageSourceFromFile("texto_grande.png");
            TempImg = ResourceHelper.GetImageSourceFromFile("temperatura.png");
        }
        #endregion

        /// <summary>
        /// The requests run in sequence, so a later prompt waits for the earlier one to finish. An
        /// exception from any step ends the rest of the sequence, and the empty catch means the
        /// caller never sees it.
        /// </summary>
        public async Task GetPermissions()
        {
            try
            {
                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    await PermissionHelper.CheckAndRequestCameraPermission();
                    await PermissionHelper.CheckAndRequestStoragePermission();
                    await PermissionHelper.CheckAndRequestLocationPermission();
                    await PermissionHelper.CheckAndRequestNotificationPermission();
                });
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// IsBusy is cleared on every path: after a successful save, after a conflict where nothing
        /// is saved and nothing navigates, and in the catch. Any exception, from the service or the
        /// save, ends in the general login-failure alert.
        /// </summary>
        private async Task LoginGovBr()
        {
            try
            {
                IsBusy = true;
                LoginService service = new(appConfiguration);
                var user = await service.LoginGovBr();
                await checkHasConflict(user);
                if (!user.HasConflict)
                {
                    // The whole user model is serialized with Newtonsoft.Json under the
                    // PreferenceStrings.User key, so other code must deserialize it into a
                    // matching shape.
                    Preferences.Set(PreferenceStrings.User, JsonConvert.SerializeObject(user));
                    ShellNavigationHelper.GoToShellMainPage(configuration, connectivity);
                    IsBusy = false;
                }
                IsBusy = false;
            }
            catch (Exception ex)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralAttentionTitle, ErrorStrings.LoginGeneralFail, AlertStrings.DisplayOkButton);
                IsBusy = false;
            }
        }

        /// <summary>
        /// The toolkit generates a SearchCommand from this method for the page to bind to.
        /// </summary>
        [RelayCommand]
        private async Task Search()
        {
            // A null result, such as a popup closed without a value, does nothing. Any other type
            // is matched exactly with GetType(), so a derived type gets no branch. For example, an
            // ArgumentException result shows no alert at all, because it is not exactly Exception.
            var result = await this.view.ShowPopupAsync(new SearchRequestPopup(new SearchRequestPopupViewModel(connectivity, configuration, appConfiguration)));
            if (result is not null)
            {
                if (result?.GetType() == typeof(RequestDetailsModel))
                {
                    // A found request opens the anonymous details page with the returned model.
                    await NavNavigationHelper.GoForward(new AnonymousDetails(new AnonymousDetailsViewModel(connectivity, configuration), (RequestDetailsModel)result));
                }
                else if (result?.GetType() == typeof(ExceptionHelper))
                {
                    await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, "Não foi possível acessar esta solicitação", AlertStrings.DisplayOkButton);
                }
                else if (result?.GetType() == typeof(Exception))
                {
                    await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
                }
            }
        }

        private async Task checkHasConflict(UserModel user)
        {
            var hascoflicted = user.HasConflict;
        }
    }
}
