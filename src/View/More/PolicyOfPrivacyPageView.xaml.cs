/*
 * Page that binds to the injected PolicyOfPrivacyViewModel and awaits GetPolicy on every
 * appearance, so base.OnAppearing runs only once the policy fetch has finished.
 */
using CynoTo.ViewModels.More;

namespace CynoTo.View.More;

public partial class PolicyOfPrivacyPageView : ContentPage
{
    PolicyOfPrivacyViewModel viewModel;

    public PolicyOfPrivacyPageView(PolicyOfPrivacyViewModel vm)
    {
        InitializeComponent();

        BindingContext = viewModel = vm;
    }

    protected async override void OnAppearing()
    {
        await viewModel.GetPolicy();

        base.OnAppearing();
    }
}
