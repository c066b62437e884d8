using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Controls.UserDialogs.Maui;
using CynoTo.Helpers;
using CynoTo.Models.Configuration;
using CynoTo.Services.More;
using CynoTo.Strings;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using Microsoft.Extensions.Configuration;

namespace CynoTo.ViewModels.More
{
    public partial class DescomplicaViewModel : BaseViewModel
    {
        [ObservableProperty]
        string descomplica;

        public Command GoBackCommand { get; set; }

        /// <summary>
        /// The page is not loaded here; GetDescomplica must be called separately to fill Descomplica.
        /// </summary>
        public DescomplicaViewModel(IConnectivity connectivity, IConfiguration configuration) : base (connectivity, configuration)
        {
            GoBackCommand = new Command(async () =>
            {
                await ShellNavigationHelper.GoBack();
            });
        }

        public async Task GetDescomplica()
        {
			// The service is built from the appConfiguration of the base view model.
			MoreService moreService = new(appConfiguration);

			IsBusy = true;

			try
			{
				Descomplica = await moreService.GetDescomplica();
			}
			catch (Exception ex)
			{
				// On failure the message is shown and Descomplica keeps its previous value.
				await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ex.Message, AlertStrings.DisplayOkButton);
				return;
			}
			finally
			{
				// finally runs after the return in catch too, so the busy flag and the loading
				// overlay are cleared on every path.
				IsBusy = false;
				UserDialogs.Instance.HideHud();
			}
        }
    }
}
