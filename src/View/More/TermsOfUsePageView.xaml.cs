/*
 * Page that binds to the injected terms view model and asks it to load the terms each time the
 * page appears.
 */
using CynoTo.Services;
using CynoTo.ViewModels.More;

namespace CynoTo.View.More;

public partial class TermsOfUsePageView : ContentPage
{
    TermsOfUseViewModel viewModel;

    public TermsOfUsePageView(TermsOfUseViewModel vm)
    {
        InitializeComponent();

        BindingContext = viewModel = vm;
    }

    protected async override void OnAppearing()
    {
        // Runs on every appearance, and base.OnAppearing is called only after GetTerms finishes.
        await viewModel.GetTerms();

        base.OnAppearing();
    }
}
