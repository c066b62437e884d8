/*
 * View model for a home screen. The constructor loads the stored user and the icon images, and
 * each relay command shows a loading dialog and then goes to a shell route or opens an external
 * link. Its methods share state through Preferences: the User key holds the serialized user, which
 * several methods read again, and the Configuration key is written by getVersion and read back by
 * VersionCheck. Welcome combines a greeting chosen by the current hour with the user's display
 * name.
 */
using AlohaKit.Animations;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Controls.UserDialogs.Maui;
using CynoTo.Helpers;
using CynoTo.Models.Configuration;
using CynoTo.Models.Request;
using CynoTo.Models.User;
using CynoTo.Services.User;
using CynoTo.Strings;
using CynoTo.View.Login;
using CynoTo.ViewModels.Login;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Newtonsoft.Json;
using static System.String;
using Microsoft.Maui.Controls.PlatformConfiguration;
using System.Collections.Generic;
using CynoTo.Strings.Home;
using System;
using System.Threading.Tasks;
using Microsoft.Maui.Controls.Maps;
using CynoTo.Models.Address;

namespace CynoTo.ViewModels
{
    public partial class HomeRequestViewModel : BaseViewModel
    {
        public HomeRequestViewModel(IConnectivity connectivity, IConfiguration configuration, INavNavigationHelper navNavigation) : base(connectivity, configuration, navNavigation)
        {
            #pragma warning disable CS8601
            // The user is read from the serialized JSON stored under PreferenceStrings.User, so
            // User can end up null when nothing usable is stored; UserCheck tests for that case.
            User = JsonConvert.DeserializeObject<UserModel>(Microsoft.Maui.Storage.Preferences.Get(PreferenceStrings.User, ""));

            #pragma warning restore CS8601

            // Each icon is loaded once here from a bundled file and exposed through its generated
            // observable property for binding.
            AddRequestIcon = ImageHelper.GetImageSourceFromFile("addrequesticon.png");
            MyRequestIcon = ImageHelper.GetImageSourceFromFile("myrequesticon.png");
            TempRequestIcon = ImageHelper.GetImageSourceFromFile("mulher.png");
            WhatsIcon = ImageHelper.GetImageSourceFromFile("whatsicon.png");
            ProfileIcon = ImageHelper.GetImageSourceFromFile("perfil.png");
            MoreIcon = ImageHelper.GetImageSourceFromFile("more.png");

        }

        [ObservableProperty] UserModel? user;
        [ObservableProperty] ImageSource? addRequestIcon;
        [ObservableProperty] ImageSource? profileIcon;
        [ObservableProperty] ImageSource? moreIcon;
        [ObservableProperty] ImageSource? myRequestIcon;
        [ObservableProperty] ImageSource? whatsIcon;
        [ObservableProperty] ImageSource? tempRequestIcon;
        [ObservableProperty] string? welcome;

        [RelayCommand]
        public async Task NewRequestButton()
        {
            // The IsBusy guard makes a tap that arrives while IsBusy is true do nothing, so a
            // second tap cannot start a second navigation.
            if (!IsBusy)
            {

                IsBusy = true;

                UserDialogs.Instance.Loading(GeneralStrings.Loading);

                await ShellNavigationHelper.GoTo("TopRequestView");
            }
        }

        

        [RelayCommand]
        public async Task MyRequestsButton()
        {
            UserDialogs.Instance.Loading(GeneralStrings.Loading);

            await ShellNavigationHelper.GoTo("MyRequestView");
        }

        /// <summary>
        /// Re-reads the stored user. When it comes back null, it alerts the user, deletes the
        /// stored entry, swaps the main page for the introduction page and then calls both logout
        /// methods of LoginService, with any exception from that block caught.
        /// </summary>
        public async Task UserCheck()
        {

            User = JsonConvert.DeserializeObject<UserModel>(Microsoft.Maui.Storage.Preferences.Get(PreferenceStrings.User, ""));
            if (User == null)
            {
                await AlertHelper.DisplayAlertT(AlertStrings.GeneralErrorTitle, ErrorStrings.Unauthorized, AlertStrings.DisplayOkButton);
                LoginService loginService = new LoginService(appConfiguration); 
                try
                {
                   

                    // The stored user is removed before the page swap, so code that reads the
                    // preference afterwards finds no user.
                    Microsoft.Maui.Storage.Preferences.Remove(PreferenceStrings.User);
                    
                    NavNavigationHelper.NewMainPage(new IntroductionPageView(new IntroductionViewModel(connectivity, configuration, navNavigation)));
                    await loginService.Logout(user.IdUser);
                    await loginService.LogoutGovBr();
                }
                catch (Exception e)
                {
                    
                }
            }
        }

        /// <summary>
        /// Fetches the configuration, picks the minimum version for the current platform and
        /// compares it with the installed version. When no configuration string is stored, no check
        /// is made.
        /// </summary>
        public async Task VersionCheck()
        {
            UserDialogs.Instance.Loading(GeneralStrings.Loading);
            // getVersion has to finish first, because the Preferences read below depends on the
            // configuration it has just saved.
            await getVersion();
            string conf = Microsoft.Maui.Storage.Preferences.Get(PreferenceStrings.Configuration, "");
            if (!string.IsNullOrEmpty(conf))
            {
                AppConfigurationModel appConfigurationModel = JsonConvert.DeserializeObject<AppConfigurationModel>(conf);

                string stringVersion = "";

                // Android uses AndroidVersion, and every other platform falls through to
                // IosVersion.
                switch (DeviceInfo.Platform)
                {
                    case DevicePlatform p when p == DevicePlatform.Android:
                        stringVersion = appConfigurationModel.AndroidVersion;
                        break;
                    default:

                        stringVersion = appConfigurationModel.IosVersion;
                        break;
                }


                // A result of 1 means the installed version is below the minimum, and 0 means it
                // is not.
                int check = checkVersion(stringVersion);

                if (check == 1)
                {
                    // Loops until the installed version meets the minimum: each pass shows the
                    // alert, opens the store, then fetches the configuration again. While
                    // checkVersion keeps returning 1, the user cannot get past this screen.
                    while (check == 1)
                    {
                        await AlertHelper.DisplayAlertT("Aplicativo desatualizado", "Alguns recursos podem não estar disponíveis. Acesse a loja e atualize seu aplicativo.", "Ir para a loja");
                        if (DeviceInfo.Platform == DevicePlatform.Android)
                        {
                            await Launcher.OpenAsync("https://play.google.com/store/apps/details?id=com.example.cityservices&hl=pt_BR&gl=US");
                        }
                        else
                        {
                            await Launcher.OpenAsync("https://apps.apple.com/br/app/cityservices/id0000000000");
                        }
                        await getVersion();
                        // The minimum is read again from the newly saved configuration, so the
                        // loop ends once the server no longer asks for a newer version.
                        appConfigurationModel = JsonConvert.DeserializeObject<AppConfigurationModel>(Microsoft.Maui.Storage.Preferences.Get(PreferenceStrings.Configuration, ""));
                        stringVersion = DeviceInfo.Platform == DevicePlatform.Android ? appConfigurationModel.AndroidVersion : appConfigurationModel.IosVersion;
                        check = checkVersion(stringVersion);


                    }

                }
            }



        }

        /// <summary>
        /// Builds a ConfigurationService from the app configuration, fetches the remote app
        /// configuration and stores it as JSON under PreferenceStrings.Configuration, replacing the
        /// previous value.
        /// </summary>
        private async Task getVersion()
        {
            ConfigurationService conf = new ConfigurationService(ConfigurationModel.GetConfiguration(configuration));
            var resp = await conf.GetAppConfiguration();
            Microsoft.Maui.Storage.Preferences.Set(PreferenceStrings.Configuration, JsonConvert.SerializeObject(resp));

        }
        /// <summary>
        /// Compares VersionTracking.CurrentVersion with the given minimum using System.Version,
        /// which compares each component as a number. For example, 1.2 against 1.10 gives 1,
        /// because 2 is less than 10.
        /// </summary>
        private int checkVersion(string version)
        {
            try
            {
                Version versionToCheck = new Version(VersionTracking.CurrentVersion);
                Version minVersion = new Version(version);

                if (versionToCheck.CompareTo(minVersion) >= 0)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception e)
            {
                return 0;
            }


        }

        [RelayCommand]
        public async Task MoreRequestsButton()
        {
            UserDialogs.Instance.Loading(GeneralStrings.Loading);

            await ShellNavigationHelper.GoTo("MoreHomePageView");
        }


        [RelayCommand]
        public async Task ProfileButton()
        {
            UserDialogs.Instance.Loading(GeneralStrings.Loading);

            await ShellNavigationHelper.GoTo("ProfileView");
        }

        [RelayCommand]
        public async Task AllServiceButton()
        {
            UserDialogs.Instance.Loading(GeneralStrings.Loading);

            await ShellNavigationHelper.GoTo("MultiRequestView");
        }

        /// <summary>
        /// Builds a RequestModel with a fixed type name, type id, dynamic-form flag and
        /// coordinates, then passes it to the dynamic form route under the key
        /// nameof(RequestModel).
        /// </summary>
        [RelayCommand]
        public async Task TempRequest()
        {

            RequestModel request = new RequestModel();
            request.RequestTypeName = "Denúncia de violência contra mulher";
            request.RequestTypeId = 4161;
            request.HasDynamicForm = true;
            request.Address = new AddressModel();
            request.Address.Latitude = -23;
            request.Address.Longitude = -43;
            
            // The user is read from Preferences again so that IdUser comes from the latest stored
            // value rather than the one loaded in the constructor.
            user = JsonConvert.DeserializeObject<UserModel>(Microsoft.Maui.Storage.Preferences.Get(PreferenceStrings.User, ""));
            request.IdUser = user.IdUser;

            request.LocalAttachmentList = new List<string>();

            // The loading dialog is disposed when the using block ends, which is after the
            // navigation await completes.
            using (UserDialogs.Instance.Loading(GeneralStrings.Loading))
            {
                await ShellNavigationHelper.GoTo("RequestDynamicFormView", new Dictionary<string, object> { { nameof(RequestModel), request } });
            }
        }

        [RelayCommand]
        public async Task Chat()
        {
            // The dialog covers only the call that opens the external link and is disposed once
            // that call returns.
            using (UserDialogs.Instance.Loading(GeneralStrings.Loading))
            {
                await Launcher.OpenAsync("https://api.whatsapp.com/send?phone=5500000000000&text=Oi!%20Eu%20gostaria%20de%20conversar%20com%20o%20Chat%20SOLLERO%20:)");
            }


        }

        /// <summary>
        /// Writes the backing field directly, so no change notification is raised for User, and
        /// only Welcome notifies. SocialName is used when it is not empty, and Name otherwise.
        /// </summary>
        public void setHourCurrentWithNameUser()
        {
            user = JsonConvert.DeserializeObject<UserModel>(Microsoft.Maui.Storage.Preferences.Get(PreferenceStrings.User, ""));

            // For example, at 15:00 with an empty SocialName, Welcome becomes the Evening string,
            // then Name, then "!".
            Welcome = verifyHour() + (string.IsNullOrEmpty(user?.SocialName) ? user?.Name : user?.SocialName) + "!";
        }

        private int getHourCurrent()
        {
            return DateTime.Now.Hour;
        }

        /// <summary>
        /// Hours 13 through 17 give Evening, 18 through 23 give Night, and 0 through 12 give
        /// Morning. Hour 12 therefore still counts as Morning, and hour 13 is the first Evening
        /// hour.
        /// </summary>
        private string verifyHour()
        {
            var horaAtual = getHourCurrent();

            // Because the first test is strict, hour 12 falls through both branches to Morning.
            if (horaAtual > 12 && horaAtual <= 17)
            {
                return HomeRequestPageStrings.Evening;
            }
            else if (horaAtual >= 18)
            {
                return HomeRequestPageStrings.Night;
            }

            return HomeRequestPageStrings.Morning;
        }
    }
}
