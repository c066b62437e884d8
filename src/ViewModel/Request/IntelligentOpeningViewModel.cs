/*
 * Drives photo-based request opening: the user takes or picks a photo, the service classifies it,
 * and results with probabilidade of at least 0.8 are offered in a confirmation popup. Choosing a
 * result either opens an external browser page for types flagged dontWorkOnMobile, or loads that
 * type's form data, fills RequestModel and navigates to RequestMapView with it. Recognition errors
 * and dismissed confirmations increment TryCounter, and the third such failure resets it and
 * navigates to TopRequestView. Every popup is shown through the view field, so it must be assigned
 * before checkFirstTime or any command runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Controls.UserDialogs.Maui;
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.Models.User;
using CynoTo.Services.Requests;
using CynoTo.Strings;
using CynoTo.View.Popups;
using CynoTo.View.Requests;
using CynoTo.ViewModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;

namespace CynoTo.ViewModel.Request;


[QueryProperty("RequestModel", nameof(RequestModel))]
public partial class IntelligentOpeningViewModel : BaseViewModel
{
    /// <summary>
    /// Bound to the image preview; set true once a photo path is obtained and false on cancel,
    /// error or dismissal.
    /// </summary>
    [ObservableProperty] private bool isAttachedImage;

    [ObservableProperty] private RequestModel requestModel;

    /// <summary>
    /// Assigned a string path, which MAUI's implicit string conversion turns into a file image
    /// source.
    /// </summary>
    [ObservableProperty] private ImageSource? filePath;

    [ObservableProperty] private ImageSource icon;

    [ObservableProperty] private ImageSource iconGallery;

    [ObservableProperty] private ImageSource iconCamera;

    /// <summary>
    /// Host page for all popups; it is not assigned in this class, so the page must set it first.
    /// </summary>
    [ObservableProperty] public IntelligentOpeningPageView view;

    /// <summary>
    /// Counts failed attempts; reset to 0 on the third failure and after a successful navigation.
    /// </summary>
    [ObservableProperty] public int tryCounter;

    [ObservableProperty] private ImageSource infoImage;

    public IntelligentOpeningPageView IntelligentView;



    /// <summary>
    /// Hides any HUD still showing from the previous page before loading the icons.
    /// </summary>
    public IntelligentOpeningViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity,
        configuration)
    {
        UserDialogs.Instance.CurrentHudDialog.Hide();
        Icon = ImageHelper.GetImageSourceFromFile("gallery.png");
        IconGallery = ImageHelper.GetImageSourceFromFile("gallery.png");
        IconCamera = ImageHelper.GetImageSourceFromFile("camera.png");
        InfoImage = ImageHelper.GetImageSourceFromFile("info.png");
        IsAttachedImage = false;
        TryCounter = 0;
    }

    public void checkFirstTime()
    {
        // The preference defaults to true, so the tutorial appears on first visit; the flag is
        // cleared before showing, so it appears only once.
        if (Preferences.Get("HasNotOpenedIntelligent", true))
        {
            var popup = new IntelligentOpeningTutorialPopup();
            Preferences.Set("HasNotOpenedIntelligent", false);
            // Not awaited, so checkFirstTime returns while the popup is still open.
            this.view.ShowPopupAsync(popup);
        }
    }

    [RelayCommand]
    public async Task OpenInfoIntelligent()
    {
        var popup = new IntelligentOpeningTutorialPopup();
        await this.view.ShowPopupAsync(popup);
    }

    [RelayCommand]
    public async Task TakePhoto()
    {
        // The HUD stays up through recognition and the confirmation popup, and finally hides it
        // however the flow ends.
        UserDialogs.Instance.ShowLoading();
        try
        {
            var service = new RequestSaveService(appConfiguration);
            var photoPath = await CameraHelper.TakePhoto();
            if (!string.IsNullOrEmpty(photoPath))
            {
                //Imagem selecionada
                FilePath = photoPath;
                ShowOrHideImageField(true);
                var response = await service.GetIntelligentOpening(photoPath);
                // Keeps results scoring at least 0.8; scores 0.92, 0.8 and 0.79 leave the first
                // two. An empty list is still passed to the popup.
                var responseFiltered = response.Where(x => x.probabilidade >= 0.8).ToList();
                await CreatePopupConfirmation(responseFiltered, photoPath);
            }
            else
            {
                //Imagem não selecionada
                ShowOrHideImageField(false);
            }
        }
        catch (ExceptionHelper)
        {
            // ExceptionHelper is treated as a recognition failure and counts as a try; other
            // exceptions only show their message and do not count.
            await CreatePopupError();
            ShowOrHideImageField(false);
            await triesCounting();
        }
        catch (Exception ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ex.Message, AlertStrings.DisplayOkButton);
            ShowOrHideImageField(false);
        }
        finally
        {
            UserDialogs.Instance.HideHud();
        }
    }

    [RelayCommand]
    public async Task PickPhoto()
    {
        UserDialogs.Instance.ShowLoading();
        try
        {
            var service = new RequestSaveService(appConfiguration);
            // Same flow as TakePhoto, with the path coming from CameraHelper.PickPhoto.
            var photoPath = await CameraHelper.PickPhoto();
            if (!string.IsNullOrEmpty(photoPath))
            {
                //Imagem selecionada
                FilePath = photoPath;
                ShowOrHideImageField(true);
                var response = await service.GetIntelligentOpening(photoPath);
                var responseFiltered = response.Where(x => x.probabilidade >= 0.8).ToList();
                await CreatePopupConfirmation(responseFiltered, photoPath);
            }
            else
            {
                //Imagem não selecionada
                ShowOrHideImageField(false);
            }
        }
        catch (ExceptionHelper)
        {
            await CreatePopupError();
            ShowOrHideImageField(false);
            await triesCounting();
        }
        catch (Exception ex)
        {
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, ex.Message, AlertStrings.DisplayOkButton);
            ShowOrHideImageField(false);
        }
        finally
        {
            UserDialogs.Instance.HideHud();
        }
    }

    private async Task triesCounting()
    {
        TryCounter++;
        // With the counter at 0, the first two failures leave it at 1 and 2; the third hits 3,
        // resets to 0 and leaves the page.
        if (TryCounter == 3)
        {
            TryCounter = 0;
            await ShellNavigationHelper.GoTo("TopRequestView");
        }
    }

    private async Task CreatePopupError() 
    {
        var popup = new IntelligentOpeningErrorPopup();
        await this.view.ShowPopupAsync(popup);
    }
    private async Task CreatePopupConfirmation(List<IntelligentOpeningResult> response, string filePath) 
    {
        var popup = new IntelligentOpeningConfirmPopup(response);
        var answer = await this.view.ShowPopupAsync(popup);
        // A non-null answer is the IntelligentOpeningResult chosen in the popup; null means it was
        // dismissed.
        if (answer != null && ((IntelligentOpeningResult)answer).dontWorkOnMobile) 
        {
            // BaseExternal and codigo are concatenated directly, with no separator added.
            var uri = appConfiguration.BaseService.BaseExternal + ((IntelligentOpeningResult)answer).codigo;
            // Not awaited; the browser opens only from the OK action, and TryCounter is left
            // unchanged on this branch.
            UserDialogs.Instance.Alert(new AlertConfig
            {
                Title = "ATENÇÃO",
                Message = "Você será redirecionado para o navegador, afim de realizar a abertura deste tipo de solicitação.",
                OkText = "OK",
                Action = async () => await Browser.Default.OpenAsync(new Uri(uri), BrowserLaunchMode.External)
            });
        }
        else if (answer != null)
        {
            var res = answer as IntelligentOpeningResult;
            var service = new RequestFormService(appConfiguration);
            // User headers must be added before fetching the chosen type's form data.
            service.AddUserHeaders();
            var resp = await service.GetAllRequestData(res.codigo, 0);
            await PopulateRequestAndNavigate(resp, res.descricao, res.urlImage, res.uuid, res.codigo.ToString(), filePath);
        }
        else
        {
            // Dismissing the popup hides the preview and counts as a failed try.
            ShowOrHideImageField(false);
            await triesCounting();
        }
    }


    private async Task PopulateRequestAndNavigate(RequestDataModel resp, string description, string urlImagem,
        string uuid, string idTipoSolicitacao, string filepath)
    {
        RequestModel = new RequestModel
        {
            RequestTypeName = resp.Name,
            RequestTypeId = resp.Id,
            HasDynamicForm = resp.HasDynamicForm
        };
        // Attachments are added only for a non-empty image URL; the server URL and local file path
        // each go in as the single entry of their own list.
        if (urlImagem != "")
        {
            RequestModel.AttachmentList = new List<string>();
            RequestModel.AttachmentList.Add(urlImagem);
            RequestModel.LocalAttachmentList = new List<string>();
            RequestModel.LocalAttachmentList.Add(filepath);
        }
        // Reads the stored user JSON to fill IdUser on the request.
        var user = JsonConvert.DeserializeObject<UserModel>(Preferences.Get(PreferenceStrings.User, ""));
        RequestModel.IdUser = user.IdUser;
        RequestModel.Description = description;
        RequestModel.IsAllowAnnonymous = resp.Anonymous;
        RequestModel.HasDynamicForm = resp.HasDynamicForm;
        RequestModel.RequestFormId = resp.IdDynamicForm;
        RequestModel.HtmlString = resp.HtmlForm;
        RequestModel.Content = resp.Content;
        RequestModel.hasMap = resp.HasMap;
        RequestModel.HasContent = resp.HasContent;
        RequestModel.Sigilo = resp.Sigilous;
        RequestModel.IsDescriptionMandatory = resp.IsDescriptionMandatory;
        RequestModel.HasAppend = resp.HasAppend;
        RequestModel.HasDescription = resp.HasDescription;
        RequestModel.HasRequestGrouping = resp.HasRequestGrouping;
        // Carries the chosen result's uuid and type code with the request.
        RequestModel.Metadados = new MetadataModel()
        {
            uuid = uuid,
            idTipoSolicitacao = idTipoSolicitacao
        };
        // A successful choice clears the failure count.
        TryCounter = 0;
        
        // The key nameof(RequestModel) matches the QueryProperty name, so the target page receives
        // the filled model.
        await ShellNavigationHelper.GoTo("RequestMapView", new Dictionary<string, object>
        {
            {nameof(RequestModel), RequestModel}
        });
    }

    private void ShowOrHideImageField(bool value)
    {
        IsAttachedImage = value;
    }
}
