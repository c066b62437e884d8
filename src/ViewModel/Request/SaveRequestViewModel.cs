/*
 * Saves a completed request. Any local attachments are uploaded one by one and their returned
 * references collected into AttachmentList, then the request is submitted and the number the
 * service returns is shown as the protocol. LoadData runs both steps under a loading dialog and
 * sets SaveComplete only when both finish. On failure the user may retry, which repeats the whole
 * sequence including every upload, or go back to the root page.
 */
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.ViewModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Networking;
using System.Diagnostics.CodeAnalysis;
using CynoTo.Services.Requests;
using Controls.UserDialogs.Maui;

namespace CynoTo.ViewModel.Request
{
    [QueryProperty(nameof(RequestModel), "RequestModel")]
    public partial class SaveRequestViewModel : BaseViewModel
    {
        [ObservableProperty]
        private RequestModel requestModel;

        [ObservableProperty]
        private string protocolText;

        /// <summary>
        /// Stays false until the uploads and the request save have both succeeded.
        /// </summary>
        [ObservableProperty]
        private bool saveComplete;

        [ObservableProperty]
        private bool isNotBusy;

        /// <summary>
        /// For NoDetail requests only this flag is set after loading, and IsNotBusy keeps the false
        /// value set at the start.
        /// </summary>
        [ObservableProperty]
        private bool isNotBusyImage;

        public SaveRequestViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
        {
            SaveComplete = false;
        }

        public async Task LoadData()
        {
            IsBusy = true;
            IsNotBusy = !IsBusy;
            try
            {
                using (UserDialogs.Instance.Loading(Strings.GeneralStrings.Loading))
                {
                    // A null or empty list skips the upload step, and AttachmentList keeps
                    // whatever it held before.
                    if(RequestModel.LocalAttachmentList != null && RequestModel.LocalAttachmentList.Count() > 0)
                    {
                        await SaveFile();
                    }

                    // Runs after the uploads, so the request carries the attachment references
                    // they produced.
                    await SaveRequest();
                    SaveComplete = true;
                }
            }
            catch (Exception exc)
            {
                if (await AlertHelper.DisplayAlert(Strings.AlertStrings.GeneralErrorTitle, Strings.ErrorStrings.RequestSaveError, Strings.AlertStrings.DisplayOkButton, Strings.AlertStrings.CancelAction))
                {
                    // The retry runs from inside the catch, so the failed attempt's finally runs
                    // only after the retry has completed.
                    await LoadData();
                }
                else
                {
                    await ShellNavigationHelper.GoBackToRoot();
                }
            }
            finally
            {
                UserDialogs.Instance.HideHud();
                IsBusy = false;
                if (RequestModel.NoDetail)
                {
                    IsNotBusyImage = !IsBusy;
                }
                else
                {
                    IsNotBusy = !IsBusy;
                    IsNotBusyImage = !IsBusy;
                }

            }
        }

        public async Task SaveFile()
        {
            RequestSaveService requestSaveService = new RequestSaveService(appConfiguration);
            requestSaveService.AddUserHeaders();
            // Each call starts a fresh list, so a retry does not keep references from a failed
            // attempt.
            RequestModel.AttachmentList = new List<string>();
            foreach (var file in RequestModel.LocalAttachmentList)
            {
                string result = await requestSaveService.SaveFile(file);
                // SaveFile answers "" when the upload failed; the request is not saved without it.
                if (string.IsNullOrEmpty(result))
                    throw new Exception(Strings.ErrorStrings.RequestSaveError);
                RequestModel.AttachmentList.Add(result);
            }
        }

        public async Task SaveRequest()
        {
            RequestSaveService requestSaveService = new RequestSaveService(appConfiguration);
            requestSaveService.AddUserHeaders();
            // The returned integer becomes ProtocolText; for example, 1234 is shown as "1234".
            int result = await requestSaveService.SaveRequest(RequestModel);

            // Show result
            ProtocolText = result.ToString();
        }

        [RelayCommand]
        public async Task GoBack()
        {
            await ShellNavigationHelper.GoBackToRoot();
        }
        
    }
}
