/*
 * Lists the sections under a parent section and sends each tapped item to the page for its type.
 * LoadData takes the parent from the SectionModel query property, or uses the root level when none
 * was passed, and sets Title. It then fetches the children through ContentService and replaces
 * Model on the main thread. ItemSelected reopens this same view for nested sections. For request
 * types it builds a fresh RequestModel for the next page. Both methods show the loading HUD first
 * and hide it in finally.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Controls.UserDialogs.Maui;
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.Models.User;
using CynoTo.Services.Requests;
using CynoTo.ViewModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace CynoTo.ViewModel.Request;
[QueryProperty(nameof(SectionModel), nameof(SectionModel))]
public partial class MultiRequestViewModel(IConnectivity connectivity, IConfiguration configuration) : BaseViewModel(connectivity, configuration)
{
    /// <summary>
    /// These are matched against SelectedItem.type in ItemSelected, and case labels need constants;
    /// any other type string takes the default branch.
    /// </summary>
    public const string Section = "SECAO";
    public const string Request = "SOLICITACAO";

    [ObservableProperty]
    private RequestModel requestModel;

    [ObservableProperty]
    private ObservableCollection<SectionModel> model;

    [ObservableProperty]
    private SectionModel selectedItem;

    /// <summary>
    /// Set by Shell navigation under the same name; when it is null, LoadData asks for an empty id
    /// and uses the generic title.
    /// </summary>
    [ObservableProperty]
    private SectionModel sectionModel;

    [ObservableProperty]
    private string title;


    /// <summary>
    /// Example: with a SectionModel whose id is 7, it calls getSections("7") and titles the page
    /// with that section's description.
    /// </summary>
    public async Task LoadData()
    {
        UserDialogs.Instance.Loading(CynoTo.Strings.GeneralStrings.Loading);


        IsBusy = true;
        try
        {
            var service = new ContentService(appConfiguration);
            var id = "";
            if (SectionModel == null)
            {
                id = "";
                Title = Strings.Request.MultiRequestStrings.Title;
            }
            else
            {
                id = SectionModel.id.ToString();
                Title = SectionModel.description;
            }

            service.AddUserHeaders();
            var response = await service.getSections(id);

            // BeginInvokeOnMainThread does not wait, so IsLoaded can become true before Model is
            // replaced.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                Model = new ObservableCollection<SectionModel>(response);
            });

            IsLoaded = true;
        }
        catch (Exception ex)
        {
            // On failure the exception message is shown, and Model and IsLoaded keep their
            // previous values.
            await AlertHelper.DisplayAlert(Strings.AlertStrings.GeneralErrorTitle, ex.Message, Strings.AlertStrings.DisplayOkButton);
        }
        finally
        {
            IsBusy = false;
            UserDialogs.Instance.HideHud();
        }
    }

    /// <summary>
    /// A null item throws when type is read; the empty catch then returns without a message, and
    /// finally still hides the HUD.
    /// </summary>
    [RelayCommand]
    private async Task ItemSelected(SectionModel item)
    {
        SelectedItem = item;
        try
        {
            switch (SelectedItem.type)
            {
                case Section:
                    UserDialogs.Instance.Loading(CynoTo.Strings.GeneralStrings.Loading);
                    // The tapped section becomes the SectionModel of a new instance of this view,
                    // so each nesting level loads its own children.
                    await ShellNavigationHelper.GoTo(nameof(View.Request.MultiRequestView),
                            new Dictionary<string, object>
                            {
                                [nameof(SectionModel)] = SelectedItem
                            });
                    break;

                case Request:
                    // A new RequestModel is created on each tap, so nothing from an earlier
                    // selection carries over; only the name and id are filled.
                    RequestModel = new RequestModel();
                    RequestModel.RequestTypeName = SelectedItem.description;
                    RequestModel.RequestTypeId = SelectedItem.id;
                    UserDialogs.Instance.Loading(CynoTo.Strings.GeneralStrings.Loading);
                    await ShellNavigationHelper.GoTo(nameof(View.Request.RequestMapView),
                            new Dictionary<string, object>
                            {
                                [nameof(RequestModel)] = RequestModel
                            });
                    break;

                // Same hand-off as Request, but to the content view.
                default:
                    RequestModel = new RequestModel();
                    RequestModel.RequestTypeName = SelectedItem.description;
                    RequestModel.RequestTypeId = SelectedItem.id;
                    UserDialogs.Instance.Loading(CynoTo.Strings.GeneralStrings.Loading);
                    await ShellNavigationHelper.GoTo(nameof(View.Request.RequestContentView),
                            new Dictionary<string, object>
                            {
                                [nameof(RequestModel)] = RequestModel
                            });
                    break;
            }
        }
        catch (Exception)
        {

            // Navigation errors are swallowed with no alert.
            return;
        }
        finally
        {
            UserDialogs.Instance.HideHud();
        }
    }
}
