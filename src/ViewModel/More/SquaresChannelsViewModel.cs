/*
 * Loads the square channel list from MoreService into Model for display and offers a back command.
 * LoadData runs the request under a loading dialog and assigns a new collection on the main
 * thread. It shows any exception message in an alert, and its finally block clears IsBusy and the
 * HUD.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using CynoTo.Models.More;
using CynoTo.Services.More;
using CynoTo.Strings;
using CynoTo.ViewModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel.Communication;
using System.Collections.ObjectModel;
using Controls.UserDialogs.Maui;

namespace CynoTo.ViewModel.More
{
    public partial class SquaresChannelsViewModel : BaseViewModel
    {
        #region Properties

        [ObservableProperty]
        private ObservableCollection<SquareChannelsModel> model;

        [ObservableProperty]
        private SquareChannelsModel selectedItem;

        #endregion

        #region ViewModel

        public SquaresChannelsViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration) { }

        public async Task LoadData()
        {
            using (Controls.UserDialogs.Maui.UserDialogs.Instance.Loading(GeneralStrings.Loading))
            {
                IsBusy = true;
                try
                {
                    MoreService service = new MoreService(this.appConfiguration);

                    var response = await service.GetSquare();

                    // The result replaces the whole collection. Because the assignment is queued
                    // rather than awaited, it may land after IsBusy is already false.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        Model = new ObservableCollection<SquareChannelsModel>(response);
                    });
                }
                catch (Exception e)
                {
                    // Errors are reported with the exception's own message, not a fixed string,
                    // and the alert is awaited on the main thread.
                    await MainThread.InvokeOnMainThreadAsync(async () =>
                    {
                        await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, e.Message, AlertStrings.DisplayOkButton);
                    });
                }
                finally
                {
                    IsBusy = false;
                    UserDialogs.Instance.HideHud();
                }

            }
        }
        
        [RelayCommand]
        public async Task GoBack()
        {
            await ShellNavigationHelper.GoBack();
        }

        #endregion
    }
}
