/*
 * A search popup for addresses: each GetAutoComplete call asks AddressServices for suggestions
 * matching the search text and shows them in Model. The popup always closes with a string result,
 * which is empty on Cancel and holds the chosen address's Formatted text on SelectItem. The
 * constructor stores its dependencies and starts with blank search text.
 */
using CommunityToolkit.Maui.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using CynoTo.Models.Address;
using CynoTo.Models.Configuration;
using CynoTo.Models.Request;
using CynoTo.Services.Address;
using CynoTo.Strings;
using CynoTo.View.Popups;
using CynoTo.ViewModels;
using System.Collections.ObjectModel;

namespace CynoTo.ViewModel.Popup;

public partial class RequestMapAddressPopupViewModel : ObservableObject
{
    [ObservableProperty]
    ObservableCollection<AddressModel>? model;

    [ObservableProperty]
    AddressModel selectedItem;

    [ObservableProperty]
    string searchBarText;

    RequestMapAddressPopupView view;
    IConnectivity connectivity;
    ConfigurationModel configuration;
    AddressModel address;

    public RequestMapAddressPopupViewModel(IConnectivity connectivity, ConfigurationModel configuration, AddressModel address, RequestMapAddressPopupView view)
    {
        this.connectivity = connectivity;
        this.configuration = configuration;
        this.view = view;
        this.address = address;

        LoadData();
    }

    public void LoadData()
    {
        SearchBarText = "";
    }

    [RelayCommand]
    public void Cancel()
    {
        view.Close("");
    }

    [RelayCommand]
    public async Task GetAutoComplete()
    {
        try
        {
            // A new service is built from the stored configuration on every search.
            AddressServices service = new AddressServices(configuration);

            // Task.Run moves the lookup off the calling thread, and its results are copied into a
            // new collection.
            ObservableCollection<AddressModel> response = new ObservableCollection<AddressModel>(
                await Task.Run(async () => await service.GetAutoComplete(SearchBarText)));


            // SearchBarText is read after the await, so if the bar was emptied while the request
            // ran, the list is cleared rather than filled.
            if (SearchBarText.Count() > 0)
            {
                Model = response;
            }
            else
            {
                Model?.Clear();
            }
        }
        catch (Exception ex)
        {
            // On any failure the exception message is shown and Model keeps its previous contents.
            await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle,
                                           ex.Message,
                                           AlertStrings.DisplayOkButton);
        }
    }

    [RelayCommand]
    public void SelectItem()
    {
        // SelectedItem is read without a null check, so this command needs an item to be selected
        // first.
        view.Close(SelectedItem.Formatted);
    }
}
