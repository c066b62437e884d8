// Ignore Spelling: About

using CynoTo.Strings.More;
using CynoTo.ViewModels.More;

namespace CynoTo.View.More;

public partial class AboutAppPageView : ContentPage
{
    private readonly AboutAppViewModel viewModel;

    public AboutAppPageView(AboutAppViewModel vm)
    {
        this.InitializeComponent();
        // The binding context and the field hold the same injected view model, so XAML bindings
        // and code-behind work on one instance.
        this.BindingContext = viewModel = vm;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
    }

    private void InsertingIOSImages()
    {
    }
}
