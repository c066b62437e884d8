using CynoTo.ViewModels.More;

namespace CynoTo.View.More;

public partial class MoreHomePageView : ContentPage
{
    readonly MoreHomeViewModel viewModel;
    public MoreHomePageView(MoreHomeViewModel vm)
    {
        InitializeComponent();
        // The injected view model is kept in the field and set as the binding context, so the
        // page's XAML bindings resolve against it.
        BindingContext = viewModel = vm;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
       

    }
}
