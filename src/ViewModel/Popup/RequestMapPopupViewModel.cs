/*
 * A yes/no popup for an address: Ok closes with true and Edit closes with false. The public view
 * field must be assigned before either command runs, because the constructor only sets the
 * address.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Models.Address;
using CynoTo.Models.Configuration;
using CynoTo.Services.Address;
using CynoTo.Strings;
using CynoTo.View.Popups;
using CynoTo.ViewModels;

namespace CynoTo.ViewModel.Popup;

public partial class RequestMapPopupViewModel : ObservableObject
{
    [ObservableProperty]
    AddressModel address;

    public RequestMapPopupView view;

    public RequestMapPopupViewModel(AddressModel address)
    {
        this.address = address;
    }

    [RelayCommand]
    public void Ok()
    {
        view.Close(true);
    }

    [RelayCommand]
    public void Edit()
    {
        view.Close(false);
    }
}
