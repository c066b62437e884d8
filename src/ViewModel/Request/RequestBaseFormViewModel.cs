/*
 * Drives the request description form, which continues a RequestModel received through Shell
 * navigation. The constructor reads the stored user from Preferences to set NotAnnon. LoadData
 * asks RequestFormService whether this request type allows anonymous requests and whether a
 * dynamic form follows. Continue uses those flags to attach the user id, block disallowed
 * anonymous requests, require a description, and navigate either to the dynamic form or to the
 * save view. PickAndShow shows a media popup on the page stored in view and keeps a single chosen
 * attachment on the model.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Maui.Views;
using Controls.UserDialogs.Maui;
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.Models.User;
using CynoTo.Services.Requests;
using CynoTo.View.Popups;
using CynoTo.ViewModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Media;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using CynoTo.View.Request;
using System.Collections.Generic;

namespace CynoTo.ViewModel.Request;

[QueryProperty(nameof(RequestModel), nameof(RequestModel))]
public partial class RequestBaseFormViewModel : BaseViewModel
{
    /// <summary>
    /// Filled from response.anonymous in LoadData; Continue reads it only when no stored user
    /// exists.
    /// </summary>
    [ObservableProperty]
    public bool isAllowAnonymous;

    /// <summary>
    /// True when the stored user string deserializes to a non-null UserModel.
    /// </summary>
    [ObservableProperty]
    public bool notAnnon;

    private bool IsAnonymous;
    /// <summary>
    /// Backs Description, but Continue validates RequestModel.Description instead.
    /// </summary>
    public string description;
    /// <summary>
    /// isAttachedImage and isNotAttachedImage are kept opposite by ShowOrHideImageField, so exactly
    /// one of the image and no-image states is shown.
    /// </summary>
    private bool isAttachedImage;
    private bool isNotAttachedImage;
    [ObservableProperty]
    private RequestModel requestModel;

    /// <summary>
    /// Photo and gallery paths are plain strings assigned here through MAUI's implicit
    /// string-to-ImageSource conversion.
    /// </summary>
    [ObservableProperty]
    private ImageSource filePath;

    private int idUser;
    UserModel user;
    /// <summary>
    /// Must be set by the page before PickAndShow runs, because the popup is shown on it; if it is
    /// null, the call throws inside the try and an error alert is shown.
    /// </summary>
    public RequestBaseFormView view;

    public string Description
    {
        get => description;
        set => SetProperty(ref this.description, value);
    }

    public bool IsAttachedImage
    {
        get => isAttachedImage;
        set => SetProperty(ref this.isAttachedImage, value);
    }

    public bool IsNotAttachedImage
    {
        get => isNotAttachedImage;
        set => SetProperty(ref this.isNotAttachedImage, value);
    }

    /// <summary>
    /// The form starts with the attachment area hidden.
    /// </summary>
    public RequestBaseFormViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
    {
        user = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(CynoTo.Strings.GeneralStrings.User, ""));
        if (user == null)
            NotAnnon = false;
        else
            NotAnnon = true;

        ShowOrHideImageField(false);
    }

    /// <summary>
    /// If RequestModel is null, reading RequestTypeId throws, so the error path runs.
    /// </summary>
    public async Task LoadData()
    {
        IsBusy = true;

        try
        {
            // Disposing dialog ends the HUD when the try block exits, and finally hides it again.
            using var dialog = UserDialogs.Instance.Loading(CynoTo.Strings.GeneralStrings.Loading);
            var service = new RequestFormService(appConfiguration);

            service.AddUserHeaders();

            var response = await service.GetRequestFixedForm(RequestModel.RequestTypeId, 0);
            IsAllowAnonymous = response.anonymous;

            // Example: idForm 12 makes HasDynamicForm true; 0 or a negative value makes it false.
            // Continue branches on this flag.
            if (response.idForm > 0)
                RequestModel.HasDynamicForm = true;
            else
                RequestModel.HasDynamicForm = false;
        }
        catch (Exception ex)
        {
            await AlertHelper.DisplayAlert(Strings.AlertStrings.GeneralErrorTitle, ex.Message, Strings.AlertStrings.DisplayOkButton);
            // Going back after an error keeps the form from being used without the anonymous and
            // dynamic-form flags.
            await ShellNavigationHelper.GoBack();
        }
        finally
        {
            IsBusy = false;
            UserDialogs.Instance.HideHud();
        }
    }

    private async Task CreateConfirmationPopup()
    {
    }

    [RelayCommand]
    private async Task Continue()
    {
        // A logged-in user's id is copied onto the model. An anonymous request that is allowed
        // leaves IdUser unchanged.
        if (NotAnnon == true)
        {
            user = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(CynoTo.Strings.GeneralStrings.User, ""));
            RequestModel.IdUser = user.IdUser;
        }
        else
        {
            // With no stored user and anonymous requests not allowed, the method returns with no
            // navigation and no message.
            if (IsAllowAnonymous == false)
            {
                user = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(CynoTo.Strings.GeneralStrings.User, ""));
                return;
            }
        }

        // A null or empty description shows an alert and keeps the user on this page.
        if (!String.IsNullOrEmpty(RequestModel.Description))
        {
            if (RequestModel.HasDynamicForm == true)
            {
                UserDialogs.Instance.Loading(CynoTo.Strings.GeneralStrings.Loading);
                await ShellNavigationHelper.GoTo(nameof(Views.Request.RequestDynamicFormView),
                           new Dictionary<string, object>
                           {
                               [nameof(RequestModel)] = RequestModel
                           });
            }
            else
            {
                UserDialogs.Instance.Loading(CynoTo.Strings.GeneralStrings.Loading);
                await ShellNavigationHelper.GoTo(nameof(View.Request.SaveRequestView),
                     new Dictionary<string, object>
                     {
                         [nameof(RequestModel)] = RequestModel
                     });
            }
        }
        else
        {
            await AlertHelper.DisplayAlert(Strings.Request.RequestBaseFormStrings.AtencaoText, Strings.Request.RequestBaseFormStrings.DescriptionMessage, Strings.Request.RequestBaseFormStrings.OkText);
        }
    }

    [RelayCommand]
    private async Task GetFile()
    {
        await PickAndShow();
    }

    /// <summary>
    /// "../" goes back one page and hands the same RequestModel back, so edits made here reach the
    /// earlier page.
    /// </summary>
    [RelayCommand]
    private async Task ChangeAddress()
    {
        using var dialog = UserDialogs.Instance.Loading(Strings.GeneralStrings.Loading);
        await ShellNavigationHelper.GoTo("../",
            new Dictionary<string, object>
            {
                [nameof(RequestModel)] = RequestModel,
            });
    }

    /// <summary>
    /// A null popup result becomes 0, and any value other than 1, 2 or 3 reaches the throw below
    /// and shows as an error alert.
    /// </summary>
    public async Task PickAndShow()
    {
        try
        {
            IsBusy = true;

            var selectMediaPopup = new SelectMediaPopup();

            var popupValue = await view.ShowPopupAsync(selectMediaPopup);

            // The pattern also rejects a non-int result, sending it to the same error path.
            if ((popupValue ?? 0) is int optionsDialog)
            {
                switch (optionsDialog)
                {
                    //fotografia
                    case 1:
                        {
                            var filePath = await CameraHelper.TakePhoto();
                            if (!string.IsNullOrEmpty(filePath))
                            {
                                // The list is replaced rather than appended, so only the latest
                                // attachment is kept.
                                this.RequestModel.LocalAttachmentList = new List<string> { filePath };
                                this.FilePath = filePath;
                                ShowOrHideImageField(true);
                            }
                            else
                            {
                                // An empty path hides the image area, but LocalAttachmentList and
                                // FilePath keep any earlier attachment.
                                ShowOrHideImageField(false);
                            }
                            // Each handled option returns to skip the throw; finally still clears
                            // IsBusy.
                            return;
                        }
                    //galeria de fotos
                    case 2:
                        {
                            var filePath = await CameraHelper.PickPhoto();
                            if (!string.IsNullOrEmpty(filePath))
                            {
                                this.RequestModel.LocalAttachmentList = new List<string> { filePath };
                                this.FilePath = filePath;
                                ShowOrHideImageField(true);
                            }
                            else
                            {
                                ShowOrHideImageField(false);
                            }
                            return;
                        }
                    //arquivo
                    case 3:
                        {
                            var filePath = await CameraHelper.PickFile();
                            if (!string.IsNullOrEmpty(filePath))
                            {
                                this.RequestModel.LocalAttachmentList = new List<string> { filePath };
                                // A picked file is previewed with a paperclip icon instead of its
                                // own content.
                                this.FilePath = ImageHelper.GetImageSourceFromFile("paperclip");
                                ShowOrHideImageField(true);
                            }
                            else
                            {
                                ShowOrHideImageField(false);
                            }
                            return;
                        }
                }
            }

            throw new Exception(Strings.ErrorStrings.GeneralServiceError);
        }
        catch (Exception ex)
        {
            await AlertHelper.DisplayAlert(Strings.AlertStrings.GeneralErrorTitle, ex.Message, Strings.AlertStrings.DisplayOkButton);
        }
        finally
        {
            this.IsBusy = false;
        }
    }

    async Task GoToNextPage()
    {
    }

    private void ShowOrHideImageField(bool value)
    {
        this.IsNotAttachedImage = !value;
        this.IsAttachedImage = value;
    }

}
