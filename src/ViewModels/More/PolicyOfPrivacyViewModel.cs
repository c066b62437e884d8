/*
 * Loads the privacy policy text through MoreService into Policy and offers a back command. The
 * constructor's isNav flag picks which navigation helper GoBackCommand uses. GetPolicy must be
 * called separately to fill in the text.
 */
using CynoTo.Helpers;
using Controls.UserDialogs.Maui;
using CynoTo.Services.More;
using CynoTo.Strings;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Networking;

namespace CynoTo.ViewModels.More
{
    public class PolicyOfPrivacyViewModel : BaseViewModel
    {
        private string policy;

        public string Policy
        {
            get => policy;
            set => SetProperty(ref policy, value);
        }
        public Command GoBackCommand { get; set; }


        public PolicyOfPrivacyViewModel(IConnectivity connectivity,IConfiguration configuration, bool isNav = false) : base(connectivity, configuration)
        {


            // The flag is captured when the command is built, so the back behaviour stays fixed
            // for the view model's lifetime.
            GoBackCommand = new Command(async () => 
            {
                if(isNav)
                    await NavNavigationHelper.GoBack();
                else
                    await ShellNavigationHelper.GoBack();
            });
        }

        public async Task GetPolicy()
        {
            var service = new MoreService(appConfiguration);

            IsBusy = true;
            try
            {
                Policy = await service.GetPolicy();

            }
            catch (Exception ex)
            {
                // On failure, Policy keeps its previous value and the exception message is shown.
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ex.Message, AlertStrings.DisplayOkButton);
            }
            finally
            {
                IsBusy = false;
              
                // Running in finally closes the loading indicator opened by the More menu whether
                // or not the text loaded.
                UserDialogs.Instance.HideHud();
            }

        }
    }
}
