/*
 * Page binds to the view model it is given and hands that view model a reference back to itself.
 */
using CynoTo.ViewModels.Request;

namespace CynoTo.View.Request;

public partial class ComplementRequest : ContentPage
{
    ComplementRequestViewModel viewModel;

    public ComplementRequest(ComplementRequestViewModel vm)
    {
        InitializeComponent();
        // One view model instance serves as both the binding source and the stored field.
        BindingContext = viewModel = vm;
        vm.view = this;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
    }
}
