/*
 * Binds the page to the view model passed into its constructor, then awaits that view model's
 * GetReasons every time navigation reaches the page.
 */
using CynoTo.ViewModels.Request;
using Microsoft.Maui.Controls.Xaml;

namespace CynoTo.View.Request;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CancelRequest : ContentPage
{
    RequestCancelViewModel viewModel;
    public CancelRequest(RequestCancelViewModel vm)
    {
        InitializeComponent();
        // The same instance is kept in a field so OnNavigatedTo can call it without casting
        // BindingContext.
        BindingContext = viewModel = vm;
    }

    protected async override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await viewModel.GetReasons();
    }
}
