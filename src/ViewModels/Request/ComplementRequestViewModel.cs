/*
 * Backs the form for adding a complement to an existing request: a required description and up to
 * five photos. The navigation query supplies RequestDetails, and the page sets view so that
 * choosing a photo can open a popup. AddPicture fills a tapped image slot and records its file
 * path, and ComplementRequestCommand uploads the recorded photos, posts the complement and moves
 * to the success page. ImagesPath is the state shared between picking and saving.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.Models.User;
using CynoTo.Services.Requests;
using CynoTo.Strings.Request;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Networking;
using System.ComponentModel;
using System.Net;
using CynoTo.View.Popups;
using Controls.UserDialogs.Maui;
using CynoTo.Strings;
using CynoTo.View.Request;

namespace CynoTo.ViewModels.Request
{
    public partial class ComplementRequestViewModel : BaseViewModel, IQueryAttributable
    {
        public Command ComplementRequestCommand { get; set; }
        public Command AddPicture { get; set; }

        private ComplementRequestModel complement;

        [ObservableProperty]
        private RequestDetailsModel requestDetails;
        [ObservableProperty]
        private string description;
        [ObservableProperty]
        private ImageSource photoAddIcon;
        [ObservableProperty]
        private ImageSource photoAddIconTwo;
        [ObservableProperty]
        private ImageSource photoAddIconThree;
        [ObservableProperty]
        private ImageSource photoAddIconFour;
        [ObservableProperty]
        private ImageSource photoAddIconFive;
        [ObservableProperty]
        private RequestDetailsModel complementStrings;

        /// <summary>
        /// Local paths of the photos currently shown in the slots, in the order they were added;
        /// SaveComplement uploads them in this order.
        /// </summary>
        private List<string> ImagesPath;

        /// <summary>
        /// Must be set by the page before AddPicture runs, since the popup is shown through it.
        /// </summary>
        public ComplementRequest view;

        public ComplementRequestViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
        {
            ImagesPath = new List<string>();
            complement = new ComplementRequestModel();

            // Each of the five slots starts with the same placeholder until a photo replaces it.
            PhotoAddIcon = ImageHelper.GetImageSourceFromFile("photoPlus");
            PhotoAddIconTwo = ImageHelper.GetImageSourceFromFile("photoPlus");
            PhotoAddIconThree = ImageHelper.GetImageSourceFromFile("photoPlus");
            PhotoAddIconFour = ImageHelper.GetImageSourceFromFile("photoPlus");
            PhotoAddIconFive = ImageHelper.GetImageSourceFromFile("photoPlus");

            ComplementRequestCommand = new Command(async () =>
            {
                using (UserDialogs.Instance.Loading(GeneralStrings.Loading))
                {
                    await SaveComplement();
                }

            });
            // The command parameter is the Image control of the tapped slot, so one command serves
            // all five slots.
            AddPicture = new Command<Image>(AddPictureToComplement);

            IsBusy = false;
            UserDialogs.Instance.HideHud();

        }

        /// <summary>
        /// Is async void because it runs as a command handler. Errors are caught here and shown
        /// with the exception's own message, and the finally block clears IsBusy and hides the
        /// loading indicator.
        /// </summary>
        private async void AddPictureToComplement(Image imageField)
        {
            try
            {
                using (UserDialogs.Instance.Loading(GeneralStrings.Loading))
                {
                    IsBusy = true;
                    var result = await view.ShowPopupAsync(new SelectMediaPopup());
                    // A dismissed popup returns null, which becomes 0 and matches no case, so
                    // nothing changes. The pattern test then goes on only when the result is an
                    // int.
                    var optSelected = result ?? 0;

                    if (optSelected is int option)
                    {
                        switch (option)
                        {
                            // 1 takes a photo with the camera and 2 picks one from the gallery; an
                            // empty path means the user cancelled, so nothing is added. A new photo
                            // in a slot replaces the slot's earlier one.
                            case 1:
                                var pathPhoto = await CameraHelper.TakePhoto();
                                if (!string.IsNullOrEmpty(pathPhoto))
                                {
                                    // If the slot already shows a file, its path is dropped first
                                    // so a replaced photo is not uploaded. A placeholder path is
                                    // not in the list, so Remove finds nothing. Example: the slot
                                    // holds photo A and the user takes B, so the list goes from
                                    // [A] to [B].
                                    if (imageField.Source is FileImageSource previous) ImagesPath.Remove(previous.File);
                                    ImagesPath.Add(pathPhoto);
                                    // The string converts implicitly to an ImageSource; for a
                                    // local file this is a FileImageSource, which the check above
                                    // relies on when this slot is replaced again.
                                    imageField.Source = pathPhoto;
                                }
                                break;
                            case 2:
                                var pathFile = await CameraHelper.PickPhoto();
                                if (!string.IsNullOrEmpty(pathFile))
                                {
                                    if (imageField.Source is FileImageSource previous) ImagesPath.Remove(previous.File);
                                    ImagesPath.Add(pathFile);
                                    imageField.Source = pathFile;
                                }
                                break;
                            case 3:
                                Console.WriteLine("exit");
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await AlertHelper.DisplayAlert(CynoTo.Strings.AlertStrings.GeneralErrorTitle, ex.Message, CynoTo.Strings.AlertStrings.DisplayOkButton);
            }
            finally
            {
                IsBusy = false;
                UserDialogs.Instance.HideHud();
            }
        }

        /// <summary>
        /// Refuses to save without a description. Otherwise it uploads each photo in turn and posts
        /// the complement only if every upload returned a URL, then navigates to the success page
        /// with the request name.
        /// </summary>
        private async Task SaveComplement()
        {
            IsBusy = true;

            if (!string.IsNullOrEmpty(Description))
            {
                RequestSaveService service = new RequestSaveService(appConfiguration);
                service.AddUserHeaders();
                try
                {
                    List<string> urls = new List<string>();

                    if (ImagesPath.Count > 0)
                    {
                        foreach (var item in ImagesPath)
                        {
                            urls.Add(await service.SaveFile(item));
                        }
                        // SaveFile gives "" for a failed upload.
                        if (urls.Contains(""))
                            throw new Exception(CynoTo.Strings.ErrorStrings.GeneralServiceError);
                    }

                    // The model is reused across attempts, so each save replaces the attachment
                    // list rather than adding to it. With no photos, an empty list is sent.
                    complement.attachmentList = urls;
                    complement.description = Description;
                    // Relies on ApplyQueryAttributes having already set the request details.
                    complement.requestId = requestDetails.idRequest;
                    bool success = await service.SaveComplement(complement);
                    if (success == true)
                    {
                        var navParam = new Dictionary<string, object>() { { "name", RequestDetails.name } };
                        // Shows a loading dialog during navigation, which the finally block below
                        // hides again.
                        UserDialogs.Instance.Loading(GeneralStrings.Loading);
                        await ShellNavigationHelper.GoTo("SuccessComplementRequest", navParam);
                    }
                }
                catch (ExceptionHelper ex)
                {
                    // A 400 response gets the ReiterateFail message, and any other status gets the
                    // generic one.
                    if (ex.ErrorCode == HttpStatusCode.BadRequest)
                    {
                        await AlertHelper.DisplayAlert(CynoTo.Strings.AlertStrings.GeneralErrorTitle, CynoTo.Strings.ErrorStrings.ReiterateFail, CynoTo.Strings.AlertStrings.DisplayOkButton);
                    }
                    else
                    {
                        await AlertHelper.DisplayAlert(CynoTo.Strings.AlertStrings.GeneralErrorTitle, CynoTo.Strings.ErrorStrings.GeneralServiceError, CynoTo.Strings.AlertStrings.DisplayOkButton);
                    }
                }
                catch (Exception)
                {
                    // Also reached when an upload failed, through the exception thrown above.
                    await AlertHelper.DisplayAlert(CynoTo.Strings.AlertStrings.GeneralErrorTitle, CynoTo.Strings.ErrorStrings.GeneralServiceError, CynoTo.Strings.AlertStrings.DisplayOkButton);
                }
                finally
                {
                    IsBusy = false;
                    UserDialogs.Instance.HideHud();
                }
            }
            else
            {
                // IsBusy is cleared here because this path skips the finally block.
                IsBusy = false;
                await AlertHelper.DisplayAlert(RequestBaseFormStrings.AtencaoText, RequestBaseFormStrings.DescriptionMessage, RequestBaseFormStrings.OkText);
                return;
            }
        }

        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // Expects a "RequestDetails" entry holding a RequestDetailsModel. A missing key throws
            // KeyNotFoundException, and a value of another type throws InvalidCastException.
            RequestDetails = (RequestDetailsModel)query["RequestDetails"];
        }
    }
}
