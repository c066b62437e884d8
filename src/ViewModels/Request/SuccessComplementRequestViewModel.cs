/*
 * Shows a success screen for a completed request: its name arrives through the Shell query, a
 * green check icon is loaded, and a command returns to the navigation root.
 */
using System.Collections.Generic;
using CynoTo.Helpers;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using CommunityToolkit.Mvvm.ComponentModel;
using Controls.UserDialogs.Maui;
using Microsoft.Extensions.Configuration;

namespace CynoTo.ViewModels.Request

{
    public partial class SuccessComplementRequestViewModel : BaseViewModel, IQueryAttributable
    {
        [ObservableProperty] private string requestName;
        [ObservableProperty] private ImageSource greenCheckIcon;
        public Command GoBackCommand { get; set; }

        public SuccessComplementRequestViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
        {
            GreenCheckIcon = ImageHelper.GetImageSourceFromFile("verde");
            GoBackCommand = new Command(async () => { await ShellNavigationHelper.GoBackToRoot(); });
            // This hides any loading HUD that is still showing when the view model is created.
            UserDialogs.Instance.HideHud();
        }

        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // The query must hold a string under "name". A missing key or a value of another type
            // throws.
            RequestName = (string) query["name"];
        }
    }
}
