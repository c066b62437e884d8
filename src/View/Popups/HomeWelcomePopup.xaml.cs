/*
 * Popup whose view model, made from an optional alert message, gets a reference back to it.
 */
using CommunityToolkit.Maui.Views;
using CynoTo.ViewModel.Popup;

namespace CynoTo.View.Popups;

public partial class HomeWelcomePopup : Popup
{
    HomeWelcomePopupViewModel vm;
    public HomeWelcomePopup(string? alertMessage = null)
    {
        InitializeComponent();
        BindingContext = vm = new(alertMessage);
        vm.view = this;
    }
}
