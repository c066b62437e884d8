/*
 * Picks the first page at launch, then on start fetches the remote app configuration, stores it in
 * Preferences, and loads a server alert that is shown as a popup. The constructor clears the saved
 * user on the first launch of a new version or build, so an updated install goes back to the
 * tutorial. OnResumed reads the stored configuration and, through checkVersion, forces a store
 * update when the installed version is older than the one listed for the platform.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Messaging;
using CynoTo.Helpers;
using CynoTo.Models.Alert;
using CynoTo.Models.Configuration;
using CynoTo.Models.Request;
using CynoTo.Models.User;
using CynoTo.Strings;
using CynoTo.View.Home;
using CynoTo.View.Login;
using CynoTo.ViewModel;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;

using Newtonsoft.Json;
using Controls.UserDialogs.Maui;
using System.Diagnostics;
using Microsoft.Maui.Networking;
using CynoTo.Services.Alert;
using CynoTo.Services.User;
using CynoTo.View.Popups;
using CynoTo.ViewModel.Popup;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;

namespace CynoTo;

public partial class App : Application
{
    internal static Microsoft.Maui.Devices.Sensors.Location? lastPosition;

    public IConfiguration configuration;
    /// <summary>
    /// Order matters: the saved user is removed before it is read again for the page choice, so a
    /// cleared user is routed to the tutorial.
    /// </summary>
    public App(IConfiguration configuration, IConnectivity connectivity, IServiceProvider serviceProvider)
    {
        this.configuration = configuration;

        InitializeComponent();

        App.Current.UserAppTheme = AppTheme.Light;

        var d = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(PreferenceStrings.User, ""));

        //As preferencias do usuario são limpas quando atualiza para uma versão nova
        if (VersionTracking.Default.IsFirstLaunchForCurrentVersion)
            Preferences.Remove(GeneralStrings.User);

        if (VersionTracking.Default.IsFirstLaunchForCurrentBuild)
            Preferences.Remove(GeneralStrings.User);

        // A missing or null user gets the tutorial inside a NavigationPage; otherwise the shell is
        // built directly with its own view model.
        if (JsonConvert.DeserializeObject<UserModel>(Preferences.Get(PreferenceStrings.User, "")) == null)
        {
            MainPage = new NavigationPage(serviceProvider.GetRequiredService<TutorialPageView>());
        }
        else
        {
            MainPage = new AppShell(new AppShellViewModel(connectivity, configuration));
        }

    }
    protected override void OnStart() 
    {
        base.OnStart();
        // Recorded before InitAsync starts, so it comes before every popup check below.
        HomeWelcomePopupViewModel.MarkAppOpenedOrResumed();
        // ContinueWith runs off the UI thread, so the popup is posted to the main thread. A
        // faulted task fails IsCompletedSuccessfully first, so Result is never read and no popup
        // appears.
        InitAsync().ContinueWith(t =>
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                // The server's alert shows once a session unless the user chose not to see it again.
                if (t.IsCompletedSuccessfully && t.Result.ShowAlert && !HomeWelcomePopupViewModel.ShouldSkipAlertPopup()
                    && !HomeWelcomePopupViewModel.WasPopupShownThisSession() && HomeWelcomePopupViewModel.ShouldShowBasedOnNavigationType())
                {
                    // Marked before the await, so the session flag is already set while the popup
                    // is still open.
                    HomeWelcomePopupViewModel.MarkPopupShownThisSession();
                    await MainPage.ShowPopupAsync(new HomeWelcomePopup(t.Result.AlertMessage));
                }
            });
        });
    }

    /// <summary>
    /// getVersion finishes first; if it throws, the alert is never requested and the returned task
    /// faults.
    /// </summary>
    private async Task<AlertResponseModel> InitAsync()
    {
        await getVersion();
        return await new AlertService(ConfigurationModel.GetConfiguration(this.configuration)).GetAlertAsync();
    }

    private async void OnResumed(object sender, Page e)
    {
        var appConfigurationString = Preferences.Get(PreferenceStrings.Configuration, "");

        if (!string.IsNullOrEmpty(appConfigurationString))
        {
            var appConfiguration = JsonConvert.DeserializeObject<AppConfigurationModel>(appConfigurationString);

            string version = "";
            if (DeviceInfo.Platform.Equals(DevicePlatform.Android))
            {
                version = appConfiguration.AndroidVersion;
            }
            else
            {
                version = appConfiguration.IosVersion;
            }
            // Only 1 (installed version older) enters the loop; each pass shows the alert, opens
            // the store page and then ends the process, so the body runs once.
            int versionValue = checkVersion(version);
            if (versionValue == 1)
            {
                while (versionValue == 1)
                {
                    await AlertHelper.DisplayAlert("Aplicativo desatualizado", "Alguns recursos podem não estar disponíveis. Acesse a loja e atualize seu aplicativo.", "Ir para a loja");

                    if (DeviceInfo.Platform.Equals(DevicePlatform.Android))
                    {
                        await Launcher.OpenAsync("https://play.google.com/store/apps/details?id=APP_PACKAGE_ID&hl=pt_BR&gl=US");

                    }
                    else
                    {
                        await Launcher.OpenAsync("https://apps.apple.com/br/app/sollero/idAPP_STORE_ID");

                    }

                    if (DeviceInfo.Platform.Equals(DevicePlatform.Android))
                    {
                        Process.GetCurrentProcess().Kill();


                    }
                    else
                    {
                        Environment.Exit(0);
                    }

                }
            }
        }
    }

    /// <summary>
    /// Saves the fetched configuration as JSON under the configuration key, which OnResumed later
    /// deserializes.
    /// </summary>
    private async Task getVersion()
    {

        ConfigurationService configurationService = new(ConfigurationModel.GetConfiguration(this.configuration));
        AppConfigurationModel result = await configurationService.GetAppConfiguration();
        Preferences.Set(PreferenceStrings.Configuration, JsonConvert.SerializeObject(result));
    }

    /// <summary>
    /// Returns 1 when the installed version is lower, else 0. Version compares each part as a
    /// number: installed 1.2.0 against listed 1.10.0 gives 2 &lt; 10, so 1. An empty or malformed
    /// string makes the constructor throw, and the catch returns 0, so no update is forced.
    /// </summary>
    private int checkVersion(string version)
    {
        try
        {
            Version actualVersion = new(VersionTracking.CurrentVersion);
            Version listVersion = new(version);
            if (actualVersion.CompareTo(listVersion) < 0)
            {
                return 1; //Versão mais antiga

            }
            else
            {
                return 0; //Versão atual
            }
        }
        catch (Exception e)
        {
            return 0;
        }
    }



}
