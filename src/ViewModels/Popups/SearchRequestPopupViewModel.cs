/*
 * Looks up a request by the typed protocol number through RequestDetailsService. It then closes
 * the popup with either the response or the caught exception, so the caller gets a result in both
 * cases. IsBusy stays true for the duration of the lookup. The view field is public and must be
 * assigned before Search runs.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using CynoTo.Models.Configuration;
using CynoTo.Services.Requests;
using CynoTo.View.Popups;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Networking;

namespace CynoTo.ViewModels.Popups
{
    public partial class SearchRequestPopupViewModel : ObservableObject
    {
        private ConfigurationModel AppConfiguration;

        IConnectivity connectivity;
        IConfiguration configuration;

        [ObservableProperty]
        bool isBusy;

        private string protocol;

        public string Protocol
        {
            get { return protocol; }
            set  { base.SetProperty (ref protocol, value); }
        }

        public SearchRequestPopup view;

        public SearchRequestPopupViewModel(IConnectivity connectivity, IConfiguration configuration, ConfigurationModel appConfiguration)
        {
            this.connectivity = connectivity;
            this.configuration = configuration;
            AppConfiguration = appConfiguration;
        }

        [RelayCommand]
        public async Task Search ()
        {
            IsBusy = true;
            try
            {
                RequestDetailsService requestDetailsService = new(AppConfiguration);
                requestDetailsService.AddUserHeaders();

                // int.Parse throws on empty, non-numeric or out-of-range Protocol text, and the
                // general catch then closes the popup with that exception.
                var response = await requestDetailsService.GetAnnonymousDetails(int.Parse(Protocol));
                
                view.Close(response);
            }
			catch (ExceptionHelper ex)
			{
				view.Close(ex);
			}
			catch (Exception ex)
			{
				view.Close(ex);
			}
			finally
			{
				IsBusy = false;
			}
        }
    }
}
