/*
 * A popup that binds its layout to a view model built from the popup itself and an address.
 */
using CommunityToolkit.Maui.Views;
using CynoTo.Models.Address;
using CynoTo.ViewModels.Popups;

namespace CynoTo.View.Popups;

public partial class AddressDataComplete : Popup
{
    AddressDataCompleteViewModel vm;
    public AddressDataComplete(AddressModel model)
    {
        InitializeComponent();
        // One view model instance serves as the binding context and is also kept in the field.
        BindingContext = vm = new AddressDataCompleteViewModel(this, model);
    }
}
