/*
 * Profile page: it binds to the injected ProfileViewModel and awaits the view model's LoadData
 * each time the page appears.
 */
using CynoTo.ViewModel.Login;

namespace CynoTo.View.Login;

public partial class ProfileView : ContentPage
{
    ProfileViewModel viewModel;

    public ProfileView(ProfileViewModel vm)
    {
        InitializeComponent();

        BindingContext = viewModel = vm;
    }

    protected async override void OnAppearing()
    {
        base.OnAppearing();

        await viewModel.LoadData();
    }
}
