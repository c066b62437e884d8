/*
 * Builds the page layout and binds it to the injected view model, also kept in a field.
 */
using CynoTo.ViewModels.Login;
using CynoTo.View.CustonViews;

namespace CynoTo.View.Login;

public partial class PasswordRecoverSucessPageView : ContentPage
{
    PasswordRecoverSucessViewModel viewModel;
    public PasswordRecoverSucessPageView(PasswordRecoverSucessViewModel vm)
    {
        InitializeComponent();
        // Set after InitializeComponent, so the bindings declared in the XAML already exist to
        // pick up the view model.
        BindingContext = viewModel = vm;
        
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
    }
}
