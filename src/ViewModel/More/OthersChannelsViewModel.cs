/*
 * Shows a list of other contact channels fetched from MoreService and lets the user call the
 * number of a selected channel. LoadData must be called to fill Model. It runs the request under a
 * loading dialog, swaps in a new collection on the main thread and reports failures in an alert.
 * ItemSelected reads SelectedItem, so the binding must set it before the command runs.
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
using Microsoft.Maui.Controls;
using System.Collections.ObjectModel;
using Controls.UserDialogs.Maui;

namespace CynoTo.ViewModel.More
{
    public partial class OthersChannelsViewModel : BaseViewModel
    {
        #region Properties

        [ObservableProperty]
        private ObservableCollection<ChannelModel> model;

        [ObservableProperty]
        private ChannelModel selectedItem;

        #endregion

        #region ViewModel

        public OthersChannelsViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration) { }

        /// <summary>
        /// IsBusy and the HUD are cleared in finally whether the request succeeds or throws. The
        /// using block then disposes the dialog again on exit.
        /// </summary>
        public async Task LoadData()
        {
            using (Controls.UserDialogs.Maui.UserDialogs.Instance.Loading(GeneralStrings.Loading))
            {
                IsBusy = true;
                try
                {
                    MoreService service = new MoreService(this.appConfiguration);

                    var response = await service.GetOthers();

                    // The assignment is queued, not awaited, so IsBusy can already be false before
                    // Model is replaced.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        Model = new ObservableCollection<ChannelModel>(response);
                    });
                }
                catch (Exception e)
                {
                    // The alert is awaited on the main thread and shows the raw exception message.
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
        public void ItemSelected()
        {
            // The dialer opens only after the user taps OK, and only where PhoneDialer is
            // supported. Otherwise, confirming does nothing.
            UserDialogs.Instance.Alert(
                   new AlertConfig()
                   {
                       Title = "Telefone",
                       Message = "Você será redirecionado para um aplicativo externo!",
                       OkText = "OK",
                       Action = () =>
                       {
                           if (PhoneDialer.IsSupported)
                               PhoneDialer.Default.Open(SelectedItem.number);
                       },
                   }
             );
        }

        [RelayCommand]
        public async Task GoBack() => await ShellNavigationHelper.GoBack();
        #endregion
    }
}
