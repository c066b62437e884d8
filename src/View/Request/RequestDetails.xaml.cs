/*
 * Page that binds to the injected RequestDetailsViewModel and, after every navigation to it,
 * awaits the view model's GetRequestDetails, which supplies what the page shows.
 */
using CynoTo.ViewModels.Request;

namespace CynoTo.View.Request;

public partial class RequestDetails : ContentPage
{
    RequestDetailsViewModel viewModel;
    public RequestDetails(RequestDetailsViewModel vm)
    {
        InitializeComponent();
        BindingContext = viewModel = vm;
    }

    protected async override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await viewModel.GetRequestDetails();
    }
}
