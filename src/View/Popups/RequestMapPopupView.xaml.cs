/*
 * Popup for one address that builds a view model from it, binds to it, then sets the model's view
 * to this popup.
 */
using CommunityToolkit.Maui.Views;
using CynoTo.Models.Address;
using CynoTo.ViewModel.Popup;

namespace CynoTo.View.Popups;

public partial class RequestMapPopupView : Popup
{
    private RequestMapPopupViewModel vm;
    public RequestMapPopupView(AddressModel address)
    {
        InitializeComponent();
        this.BindingContext = vm = new(address);
        vm.view = this;
    }
}
