/*
 * Lists the signed-in user's requests ten per page, with optional text filtering, and routes to
 * request details or to a new request. LoadData reads the stored user and asks MyRequestsService
 * for page pageNumber with the current filter. It then replaces Model for page 1 or appends to it
 * for later pages, and advances pageNumber after each attempt. LoadMoreItems fetches further pages
 * only after a first load, and OpenFilterAsync resets pageNumber, Model and filter before
 * reloading. A missing stored user or an unauthorized reply leads to InvalidUser, which clears the
 * session and shows the introduction page.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.Models.User;
using CynoTo.Services.Requests;
using CynoTo.Services.User;
using CynoTo.Strings;
using CynoTo.Strings.Request;
using CynoTo.View.Login;
using CynoTo.Views.Popups;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Networking;
using Newtonsoft.Json;
using SmartFormat;
using System.Collections.ObjectModel;
using System.Net;

namespace CynoTo.ViewModels.Requests
{
    public partial class MyRequestViewModel : BaseViewModel
    {
        /// <summary>
        /// Bound list of requests. OpenFilterAsync clears it, so a first LoadData must have set it
        /// before the filter is used.
        /// </summary>
        [ObservableProperty]
        ObservableCollection<MyRequestsListModel> model;

        [ObservableProperty]
        MyRequestsListModel selectedItem;

        /// <summary>
        /// Shows filter.png while unfiltered and close.png while a filter is active, so the same
        /// button can clear the filter.
        /// </summary>
        [ObservableProperty]
        ImageSource filterImage;
        
        public Command CreateNewRequest { get; set; }
        public Command SelectedRequestCommand { get; set; }

        /// <summary>
        /// Search text sent to the service; empty means no filter.
        /// </summary>
        private string filter = string.Empty;

        /// <summary>
        /// True while a text filter is applied; the next tap on the filter button then clears it
        /// instead of opening the popup.
        /// </summary>
        private bool isFiltered = false;

        /// <summary>
        /// Next one-based page to request; because LoadData increments it after each attempt, it is
        /// 2 after the first load.
        /// </summary>
        private int pageNumber = 1;

        private bool onLastPage = true;

        /// <summary>
        /// Page that hosts the filter popup; it is assigned from outside and OpenFilterAsync needs
        /// it.
        /// </summary>
        public CynoTo.View.Request.MyRequestView view;

        public MyRequestViewModel(IConnectivity connectivity, IConfiguration configuration, INavNavigationHelper navNavigation) : base(connectivity, configuration, navNavigation)
        {
            FilterImage = ImageHelper.GetImageSourceFromFile("filter.png");
        }

        public async Task LoadData()
        {
            using (Controls.UserDialogs.Maui.UserDialogs.Instance.Loading(GeneralStrings.Loading)) 
            {
                IsBusy = true;
                try
                {
                    // The user is stored as JSON in preferences; a missing entry falls back to an
                    // empty string, deserializes to null and is handled as an invalid session.
                    var user = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(GeneralStrings.User, ""));
                    if (user == null)
                    {
                        // Returning here still runs the finally block, so pageNumber is advanced
                        // on this path too.
                        MainThread.BeginInvokeOnMainThread(async () => { await InvalidUser();});
                        return;
                    }

                    MyRequestsService myRequestsService = new MyRequestsService(appConfiguration);
                    myRequestsService.AddUserHeaders();
                    // A page size of 10 is used both for the first load and for every further
                    // page.
                    var response = await myRequestsService.GetMyRequests(user.IdUser, pageNumber, filter, 10);

                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        // Each response item is mapped to a list model. One formatter model, built
                        // from the protocol label, request id, status label and status, feeds
                        // three Smart.Format templates: the protocol line with a trailing space,
                        // the status value and the status text.
                        var tmp = new ObservableCollection<MyRequestsListModel>(
                            response.Select(a => new MyRequestsListModel() 
                            {
                                IdRequest=a.IdRequest,
                                Name = a.Name,
                                UrlImage = a.UrlImage,
                                Protocolo = Smart.Format("{ProtocolString} {Protocol} ",MyRequestListFormatterModel.GetMyRequestListFormatter(MyRequestStrings.Protocol, a.IdRequest, MyRequestStrings.Status, a.Status)),
                                Status = Smart.Format("{Status}",MyRequestListFormatterModel.GetMyRequestListFormatter(MyRequestStrings.Protocol, a.IdRequest, MyRequestStrings.Status, a.Status)),
                                StatusString = Smart.Format(@"{StatusString}", MyRequestListFormatterModel.GetMyRequestListFormatter(MyRequestStrings.Protocol, a.IdRequest, MyRequestStrings.Status, a.Status))
                            }).ToList());

                            // Page 1 replaces the collection, so a reset or a new filter starts
                            // fresh; later pages are appended item by item to the existing list.
                            if (pageNumber >= 2)
                            {
                                foreach (var request in tmp)
                                {
                                    Model.Add(request);
                                }
                            }
                            else
                            {
                                Model = tmp;
                            }
                    });
                }
                catch (ExceptionHelper exc) when (exc.ErrorCode == HttpStatusCode.Unauthorized)
                {
                    await InvalidUser();
                }
                catch (ExceptionHelper)
                {
                    // Other service errors show a generic message and leave the page.
                    await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ErrorStrings.GeneralServiceError, AlertStrings.DisplayOkButton);
                    await ShellNavigationHelper.GoBack();
                }
                catch (Exception ex)
                {
                    await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ex.Message, AlertStrings.DisplayOkButton);
                    await ShellNavigationHelper.GoBack();
                }
                finally 
                {
                    IsBusy = false;
                    Controls.UserDialogs.Maui.UserDialogs.Instance.HideHud();
                    // Runs after success or failure alike, so the next call asks for the following
                    // page.
                    pageNumber++;
                }
            }
        }

        /// <summary>
        /// Ends the local session. After the alert it reads the stored user, removes the user
        /// preference, makes the introduction page the new main page, and then calls both logout
        /// methods. The page switch happens before the logout calls, and any exception raised while
        /// reading the user or logging out is ignored.
        /// </summary>
        public async Task InvalidUser()
        {
            await AlertHelper.DisplayAlertT(AlertStrings.GeneralErrorTitle, ErrorStrings.Unauthorized, AlertStrings.DisplayOkButton);

            LoginService loginService = new LoginService(appConfiguration);
            try
            {
                var user = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(GeneralStrings.User, ""));
                Preferences.Remove(PreferenceStrings.User);
                NavNavigationHelper.NewMainPage(new IntroductionPageView(new ViewModels.Login.IntroductionViewModel(connectivity, configuration, navNavigation)));
                await loginService.Logout(user.IdUser);
                await loginService.LogoutGovBr();
            }
            catch (Exception) 
            {
                
            }
        }


        [RelayCommand]
        public async Task ItemSelected()
        {
            // Clearing the selection below raises this command again with no item.
            if (SelectedItem == null)
                return;
            Dictionary<string, Object> parameters = new Dictionary<string, Object>();
            // The request id is passed under the idRequest key to the RequestDetails route.
            parameters.Add("idRequest", SelectedItem.IdRequest);
            using (Controls.UserDialogs.Maui.UserDialogs.Instance.Loading(GeneralStrings.Loading))
            {
                await ShellNavigationHelper.GoTo("RequestDetails", parameters);
            }

            SelectedItem = null;
        }

        [RelayCommand]
        public async Task GoBack()
        {
            // Returns to the Shell root rather than one page back.
            await ShellNavigationHelper.GoBackToRoot();
        }
        [RelayCommand]
        public async Task NewRequest()
        {
            using (Controls.UserDialogs.Maui.UserDialogs.Instance.Loading(GeneralStrings.Loading))
            {
                await ShellNavigationHelper.GoTo("TopRequestView");
            }
        }
        [RelayCommand]
        public async Task OpenFilterAsync()
        {
            try
            {
                
                // While a filter is active the button acts as clear: it resets to page 1, drops
                // the filter, reloads, restores the filter icon and returns without showing the
                // popup.
                if (isFiltered)
                {
                    pageNumber = 1;
                    Model.Clear();
                    filter = "";
                    await LoadData();
                    isFiltered = false;
                    FilterImage = ImageHelper.GetImageSourceFromFile("filter.png");
                    return;
                }

                using (Controls.UserDialogs.Maui.UserDialogs.Instance.Loading(GeneralStrings.Loading))
                {
                    IsBusy = true;
                    MyRequestFilterPopup popup = new MyRequestFilterPopup();
                    // The popup result decides what happens: null resets the list, a positive int
                    // opens that request's details, and a non-empty string becomes the new filter;
                    // any other value changes nothing.
                    var result = await view.ShowPopupAsync(popup);
                    if (result == null)
                    {
                        // Same reset as the clear path above.
                        pageNumber = 1;
                        Model.Clear();
                        filter = "";
                        await LoadData();
                        FilterImage = ImageHelper.GetImageSourceFromFile("filter.png");
                        isFiltered = false;
                    }
                    if (result is int idRequest)
                    {
                        if (idRequest > 0)
                        {
                            // pagina de detalhes
                            var parameters = new Dictionary<string, object> {
                    { "idRequest", idRequest },
                };

                            using (Controls.UserDialogs.Maui.UserDialogs.Instance.Loading(GeneralStrings.Loading))
                            {
                                await ShellNavigationHelper.GoTo("RequestDetails", parameters);
                            }
                        }
                    }
                    else if (result is string filterResult)
                    {
                        if (!string.IsNullOrEmpty(filterResult))
                        {
                            // pageNumber goes back to 1 before LoadData, so the filtered results
                            // replace the list instead of being appended to it.
                            pageNumber = 1;
                            Model.Clear();
                            filter = filterResult;
                            await LoadData();
                            isFiltered = true;
                            // isFiltered and the close icon are set only after loading, so the
                            // next tap clears this filter.
                            FilterImage = ImageHelper.GetImageSourceFromFile("close.png");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, such as an unset view or list, are shown while the user stays on the
                // page.
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ex.Message, AlertStrings.DisplayOkButton);
            }
            finally
            {
                IsBusy = false;
            }
        }
        [RelayCommand]
        public async Task LoadMoreItems()
        {
            // A pageNumber below 2 means no page has been loaded yet, so this command cannot fetch
            // anything before the first LoadData.
            if (pageNumber >= 2)
            {
                await LoadData();
            }
        }
    }
}
