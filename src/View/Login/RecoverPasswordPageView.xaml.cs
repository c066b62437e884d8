/*
 * Code-behind for a page that loads its XAML layout and binds it to an injected view model.
 */
using CynoTo.ViewModels.Login;

namespace CynoTo.View.Login;

public partial class RecoverPasswordPageView : ContentPage
{
    RecoverPasswordViewModel viewModel;
    public RecoverPasswordPageView(RecoverPasswordViewModel vm)
    {
        InitializeComponent();
        // Stores the view model in a field and makes it the page's binding context.
        BindingContext = viewModel = vm;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
    }
}
