/*
 * Page built from a view model and a request; it binds the view model, then hands it the request.
 */
using CynoTo.Models.Request;
using CynoTo.ViewModels.Request;

namespace CynoTo.View.Request;


public partial class AnonymousDetails : ContentPage
{
    AnonymousDetailsViewModel viewModel;
    public AnonymousDetails(AnonymousDetailsViewModel vm, RequestDetailsModel request)
	{
		InitializeComponent();
        BindingContext = viewModel = vm;
        vm.RequestDetailsModel = request;
        
    }
}
