/*
 * Builds the page layout, then keeps the injected view model and makes it the binding source.
 */
using CynoTo.ViewModel.Login;

namespace CynoTo.View.Login;

public partial class LoginPortalView : ContentPage
{
    private LoginPortalViewModel vm;

    public LoginPortalView(LoginPortalViewModel vm)
    {
        InitializeComponent();
        this.vm = vm;
        this.BindingContext = vm;
    }
}
