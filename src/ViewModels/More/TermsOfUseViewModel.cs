/*
 * Loads the terms-of-use text through MoreService into the Terms property, which the toolkit's
 * ObservableProperty attribute generates from the terms field, and offers a back command. GetTerms
 * is called separately after construction, and isNav picks the navigation helper used to go back.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Controls.UserDialogs.Maui;
using CynoTo.Helpers;
using CynoTo.Services.More;
using CynoTo.Strings;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.LifecycleEvents;
using Microsoft.Maui.Networking;
using System.Diagnostics.CodeAnalysis;

namespace CynoTo.ViewModels.More
{
    public partial class TermsOfUseViewModel : BaseViewModel
    {
        [ObservableProperty]
        private string terms;
       
        public Command GoBackCommand { get; set; }
        public TermsOfUseViewModel(IConnectivity connectivity,IConfiguration configuration, bool isNav = false) : base(connectivity, configuration)
        {
            GoBackCommand = new Command(async () =>
            {
                // isNav is captured when the command is built, so the choice between the two
                // helpers stays fixed for this instance.
                if (isNav)
                    await NavNavigationHelper.GoBack();
                else
                    await ShellNavigationHelper.GoBack();
            });
        }

        public async Task GetTerms()
        {
            var service = new MoreService(appConfiguration);

            IsBusy = true;
            try
            {
               Terms = await service.GetTerms();
              
            }
            catch (Exception ex)
            {
                // A failed load leaves Terms unchanged and shows the exception message.
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ex.Message, AlertStrings.DisplayOkButton);
            }
            finally
            {
                IsBusy = false;
                // Runs in finally so the loading indicator from the More menu closes on both
                // success and failure.
                UserDialogs.Instance.HideHud();
            }

        }
    }
}
