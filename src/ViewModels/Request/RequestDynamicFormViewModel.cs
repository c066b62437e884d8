/*
 * Loads a server-built HTML form for the request passed in by Shell navigation, shows it in a web
 * view, and forwards the form's result to the save page. GetRequestDynamicForm fills the form with
 * the stored user's data and the request's coordinates, and goes back on any failure. SaveForm
 * runs the page's script, and HandleCallback takes a result string, stores it on the shared
 * RequestModel and navigates on the main thread.
 */
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.Models.User;
using CynoTo.Services.Requests;
using CynoTo.Strings;
using HybridWebView;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using Controls.UserDialogs.Maui;

namespace CynoTo.ViewModels.Request
{
    [QueryProperty(nameof(RequestModel), nameof(RequestModel))]
    public partial class RequestDynamicFormViewModel : BaseViewModel
    {
        [ObservableProperty] private RequestModel requestModel;
        [ObservableProperty] private HtmlWebViewSource htmlSource;
        /// <summary>
        /// SaveForm calls into this web view, so it must be assigned before that command runs.
        /// </summary>
        [ObservableProperty] private HybridWebView.HybridWebView webView;

        public RequestDynamicFormViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
        {
        }

        public void AddWebViewCallBack()
        {
        }

        public async Task GetRequestDynamicForm()
        {
            IsBusy = true;
            try
            {
                // If no user is stored, the default empty string makes userInfo null, and the CPF
                // access in the GetRequestDynamicForm call below then throws into the catch.
                var userInfo = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(PreferenceStrings.User, ""));
                var requestService = new RequestFormService(appConfiguration);
                requestService.AddUserHeaders();
                // A null IdUser or any value of 0 or below counts as anonymous.
                var isAnonymous = RequestModel.IdUser is not > 0;


                // Commas in the coordinates become dots, so a culture-formatted "-23,55" is sent
                // as "-23.55". The phone is the first entry's area code and number joined, or
                // empty when absent. The birth date is always sent empty.
                var requestDynamicForm = await requestService.GetRequestDynamicForm(RequestModel.RequestTypeId, $"Latitude:{RequestModel.Address.Latitude.ToString().Replace(",", ".")},Longitude:{RequestModel.Address.Longitude.ToString().Replace(",", ".")},documento:'{userInfo.CPF}',nome:'{userInfo.Name}',email:'{userInfo.Email}',telefone:'{userInfo?.PhoneNumbers?.FirstOrDefault()?.AreaCode}{userInfo?.PhoneNumbers?.FirstOrDefault()?.PhoneNumber}',nascimento:'{""}',anonimo:{isAnonymous}", true);

                // The form id is kept on RequestModel because that same object is passed on to the
                // save page.
                RequestModel.RequestFormId = requestDynamicForm.IdForm;

                HtmlSource = new HtmlWebViewSource
                {
                    Html = requestDynamicForm.HtmlForm
                };

                // IsLoaded is set only when the form loads without an exception.
                IsLoaded = true;
            }
            catch (Exception ex)
            {
                // Any failure, including a null user, shows the exception message and leaves the
                // page.
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ex.Message, AlertStrings.DisplayOkButton);
                await ShellNavigationHelper.GoBack();
            }
            finally
            {
                IsBusy = false;
                // The HUD is hidden on both success and failure.
                UserDialogs.Instance.HideHud();
            }
        }

        [RelayCommand]
        public async Task SaveForm()
        {
            await WebView.InvokeJsMethodAsync("CallForm");
        }
        
        public async Task HandleCallback(string formResult)
        {
            // An empty result only alerts the user; IsBusy stays unchanged and no navigation
            // happens.
            if (string.IsNullOrEmpty(formResult))
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
                return;
            }

            IsBusy = true;
            // The result is stored on the model so that the save page receives it.
            RequestModel.RequestFormUrlResult = formResult;
            // Navigation is posted to the main thread because this callback can arrive from the
            // web view off the UI thread. IsBusy is reset once the navigation returns.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                UserDialogs.Instance.Loading(GeneralStrings.Loading);
                await ShellNavigationHelper.GoTo("SaveRequestView", new Dictionary<string, object>
                {
                    {"RequestModel", RequestModel}
                });
                IsBusy = false;
            });
        }
    }
}
