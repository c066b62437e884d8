/*
 * Shows the app version and logo, and offers a Request command that opens the request map page
 * with a prefilled request. The constructor formats the version template with
 * VersionTracking.CurrentVersion, loads the logo and hides the progress HUD. Request reads the
 * active user from Preferences as JSON and does nothing unless that user's Panic flag is set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using CynoTo.Strings.More;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using CynoTo.Models.User;
using Controls.UserDialogs.Maui;
using CynoTo.Strings;
using CynoTo.Models.Request;

namespace CynoTo.ViewModels.More
{
    public partial class AboutAppViewModel : BaseViewModel
    {
        [ObservableProperty]
        string versao;

        [ObservableProperty]
        ImageSource logo;

        public Command GoCommand { get; set; }

        public AboutAppViewModel(IConnectivity connectivity, IConfiguration configuration) : base (connectivity, configuration)
        {
            Versao = string.Format(AboutAppPageStrings.VersionContentStrings, VersionTracking.CurrentVersion.ToString());
            Logo = ImageHelper.GetImageSourceFromFile ("LogoCidadePreto");
            UserDialogs.Instance.HideHud();
        }
        
        [RelayCommand]
        async Task Request()
        {
            var activeUser = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(PreferenceStrings.User, ""));

            if (activeUser.Panic)
            {
                // The request is built from fixed values. Only IdUser comes from the stored user,
                // and the attachment list starts empty.
                RequestModel model = new RequestModel
                {
                    RequestTypeName = "Geral",
                    RequestTypeId = 4284,
                    HasDynamicForm = false,
                    IdUser = activeUser.IdUser,
                    NoDetail = true,
                    Description = "---",
                    LocalAttachmentList = new List<string>()
                };

                // The using block disposes the loading dialog when GoTo returns or throws.
                using (UserDialogs.Instance.Loading(GeneralStrings.Loading))
                {
                    await ShellNavigationHelper.GoTo("RequestMapView", new Dictionary<string, object>
                    {
                        { "RequestModel", model }
                    });
                }
            }
        }
    }
}
