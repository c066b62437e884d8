/*
 * Loads and exposes the details of one request for a detail screen. The caller sets IdRequest and
 * then awaits GetRequestDetails. That call fetches the record and derives the flags the view binds
 * to: whether the request can be complemented, has a history, is cancelled and can be rated. Any
 * failure shows an alert and navigates back.
 */
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.Models.User;
using CynoTo.Services.Requests;
using CynoTo.Strings.Request;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Networking;

namespace CynoTo.ViewModels.Request
{
    public class AnonymousDetailsViewModel : BaseViewModel
    {
        public Command ComplementRequestCommand { get; set; }
        public Command GoToHistoricList { get; set; }
        public Command CancelRequestCommand { get; set; }
        public Command RateRequestCommand { get; set; }
        private UserModel user;
        private bool rateRequest;
        public bool RateRequest
        {

            get
            {
                return rateRequest;
            }
            set
            {
                SetProperty(ref rateRequest, value);
            }
        }

        private RequestDetailsModel requestDetailsModel;
        public RequestDetailsModel RequestDetailsModel
        {

            get
            {
                return requestDetailsModel;
            }
            set
            {
                SetProperty(ref requestDetailsModel, value);
            }
        }
        private int idRequest;
        public int IdRequest
        {

            get
            {
                return idRequest;
            }
            set
            {
                SetProperty(ref idRequest, value);
            }
        }
        public Label LabelStatus { get; set; }
        public Label LabelData { get; set; }

        private bool isComp = false;
        public bool IsComp
        {

            get
            {
                return isComp;
            }
            set
            {
                SetProperty(ref isComp, value);
            }
        }
        private bool hasStatus;
        public bool HasStatus
        {

            get
            {
                return hasStatus;
            }
            set
            {
                SetProperty(ref hasStatus, value);
            }
        }

        private bool isCancel;
        public bool IsCancel
        {

            get
            {
                return isCancel;
            }
            set
            {
                SetProperty(ref isCancel, value);
            }
        }
        public AnonymousDetailsViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
        {

        }

        /// <summary>
        /// IdRequest must already hold the request to load. IsBusy stays true for the whole call
        /// and is cleared in the finally block whether the fetch succeeds or fails.
        /// </summary>
        public async Task GetRequestDetails()
        {
            IsBusy = true;
            try
            {
                // A new service is created for each call and gets the user headers before the
                // request is sent.
                RequestDetailsService requestDetailsService = new RequestDetailsService(appConfiguration);
                requestDetailsService.AddUserHeaders();

                // When no user is loaded, 0 is sent as the user id.
                RequestDetailsModel = await requestDetailsService.GetRequestDetails(idRequest, user != null ? user.IdUser : 0);
                IsCancel = requestDetailsModel.isCancel;

                // Only a Green or Gold status colour marks the request as open to complements; any
                // other colour sets IsComp to false.
                if (RequestDetailsModel.ColorByStatus == Colors.Green || RequestDetailsModel.ColorByStatus == Colors.Gold)
                {
                    IsComp = true;
                }
                else
                {
                    IsComp = false;
                }

                // A null or empty history text hides the status section.
                if (string.IsNullOrEmpty(RequestDetailsModel.historic))
                {
                    HasStatus = false;
                }
                else
                {
                    HasStatus = true;
                }
                // IsLoaded is set only on this success path, so after a failure it keeps its
                // earlier value.
                IsLoaded = true;
                // RateRequest is only ever switched on here, so a later load without survey text
                // leaves an earlier true in place.
                if (!String.IsNullOrEmpty(requestDetailsModel.pesquisaSatisfacao))
                {
                    RateRequest = true;
                }
            }
            catch (ExceptionHelper ex)
            {
                // ExceptionHelper errors get the request-detail message; this handler is listed
                // before the general Exception handler so it takes precedence.
                await AlertHelper.DisplayAlert(CynoTo.Strings.AlertStrings.GeneralErrorTitle, CynoTo.Strings.ErrorStrings.RequestDetailError, CynoTo.Strings.AlertStrings.DisplayOkButton);
                await NavNavigationHelper.GoBack();
            }
            catch (Exception exg)
            {
                // Any other exception gets the generic service message, and both paths leave the
                // screen after the alert.
                await AlertHelper.DisplayAlert(CynoTo.Strings.AlertStrings.GeneralErrorTitle, CynoTo.Strings.ErrorStrings.GeneralServiceError, CynoTo.Strings.AlertStrings.DisplayOkButton);
                await NavNavigationHelper.GoBack();
            }
            finally
            {
                IsBusy = false;
            }

        }


    }
}
