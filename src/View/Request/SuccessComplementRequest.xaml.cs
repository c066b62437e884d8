/*
 * A content page whose XAML bindings resolve against the view model passed to its constructor,
 * which is also kept in a field.
 */
using CynoTo.Strings.Request;
using CynoTo.ViewModels.Request;

namespace CynoTo.View.Request;

public partial class SuccessComplementRequest : ContentPage
{
    SuccessComplementRequestViewModel viewModel;
    public SuccessComplementRequest(SuccessComplementRequestViewModel vm)
    {
        InitializeComponent();

        // This runs after InitializeComponent, so the bindings built from the XAML then read from
        // this view model.
        BindingContext = viewModel = vm;
    }
    protected override void OnAppearing()
    {
        base.OnAppearing();
    }
}
