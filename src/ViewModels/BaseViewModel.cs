/*
 * Shared base for the app's view models: it resolves the configuration model once, holds the
 * connectivity and navigation helpers, and sets the default back title and app bar images that
 * pages bind to. The observable fields generate bindable properties; BackButton pops the shell
 * stack, and HRequest starts a preset request directly on the map page for users flagged Panic.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Networking;
using Microsoft.Extensions.DependencyInjection;

using CynoTo.Strings;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Controls;
using CynoTo.Helpers;
using Microsoft.Extensions.Configuration.Json;
using CynoTo.Models.User;
using System.Net.WebSockets;
using CynoTo.Models.Configuration;
using CynoTo.Models.Request;
using CynoTo.ViewModel;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;

namespace CynoTo.ViewModels;

public partial class BaseViewModel : ObservableObject
{
    [ObservableProperty]
    private bool isBusy;

    /// <summary>
    /// Starts true and is a separate field from IsBusy; nothing here keeps the two in step, so
    /// callers set both.
    /// </summary>
    [ObservableProperty]
    private bool isNotBusy = true;

    [ObservableProperty]
    private bool isLoaded;

    [ObservableProperty]
    private string backTitle;

    [ObservableProperty]
    private ImageSource titleImage;

    [ObservableProperty]
    private ImageSource backImage;

    [ObservableProperty]
    private bool isNotConnected;

    public IConnectivity connectivity;
    public IConfiguration configuration;

    public IServiceProvider serviceProvider;
    public INavNavigationHelper navNavigation;

    public readonly ConfigurationModel appConfiguration;

    /// <summary>
    /// This overload leaves navNavigation null, so subclasses built through it must not rely on
    /// that helper.
    /// </summary>
    public BaseViewModel(IConnectivity connectivity, IConfiguration configuration)
    {
        this.appConfiguration = ConfigurationModel.GetConfiguration(configuration);
        this.configuration = configuration;
        this.connectivity = connectivity;
        this.BackImage = ImageHelper.GetImageSourceFromFile("ic_appbar.png");
        this.TitleImage = ImageHelper.GetImageSourceFromFile("logo156.png");
        this.BackTitle = "Voltar";
    }

    public BaseViewModel(IConnectivity connectivity, IConfiguration configuration, INavNavigationHelper navNavigation)
    {
        this.appConfiguration = ConfigurationModel.GetConfiguration(configuration);
        this.configuration = configuration;
        this.connectivity = connectivity;
        this.navNavigation = navNavigation;
        this.BackImage = ImageHelper.GetImageSourceFromFile("ic_appbar.png");
        this.TitleImage = ImageHelper.GetImageSourceFromFile("logo156.png");
        this.BackTitle = "Voltar";
    }

    [RelayCommand]
    public async Task BackButton()
    {
        await ShellNavigationHelper.GoBack();
    }

    [RelayCommand]
    private async Task HRequest()
    {
        // The user is read from Preferences on each call rather than cached, so it reflects the
        // latest saved login.
        UserModel user = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(PreferenceStrings.User, ""));
        if (user.Panic)
        {
            // A preset request with no dynamic form and no detail step; the map page receives it
            // under the RequestModel key.
            RequestModel requestModel = new RequestModel();
            requestModel.RequestTypeName = "Geral";
            requestModel.RequestTypeId = 4284;
            requestModel.HasDynamicForm = false;
            requestModel.IdUser = user.IdUser;
            requestModel.NoDetail = true;
            requestModel.Description = "---";
            requestModel.LocalAttachmentList = new List<string>();

            // The loading overlay is disposed when the using block ends, after navigation has
            // finished.
            using (Controls.UserDialogs.Maui.UserDialogs.Instance.Loading(GeneralStrings.Loading, null, true, Controls.UserDialogs.Maui.MaskType.Black))

            {

                await ShellNavigationHelper.GoTo("RequestMapView", new Dictionary<string, object>() { { "RequestModel", requestModel } });
            }
        }
    }
}
