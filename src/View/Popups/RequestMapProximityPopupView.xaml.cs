/*
 * Popup that builds its view model from the proximity request and the request model it receives,
 * binds to it, and puts itself in the view model's view field.
 */
using CommunityToolkit.Maui.Views;
using CynoTo.Models.Request;
using CynoTo.ViewModel.Popup;

namespace CynoTo.View.Popups;

public partial class RequestMapProximityPopupView : Popup
{
    private RequestMapProximityPopupViewModel vm;
    public RequestMapProximityPopupView(ProximityRequestModel request, RequestModel requestModel)
    {
        InitializeComponent();
        this.BindingContext = vm = new(request, requestModel);
        vm.view = this;
    }
}
