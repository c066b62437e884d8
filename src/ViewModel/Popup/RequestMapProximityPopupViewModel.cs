/*
 * Holds a proximity request and its request model for a popup. Ok closes the view with true and
 * Edit closes it with false, giving the caller a close result.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Models.Request;
using CynoTo.View.Popups;

namespace CynoTo.ViewModel.Popup;
public partial class RequestMapProximityPopupViewModel : ObservableObject
{
    [ObservableProperty]
    private ProximityRequestModel request;
    [ObservableProperty]
    private RequestModel requestModel;

    /// <summary>
    /// The constructor leaves this null, so it must be assigned before either command runs.
    /// </summary>
    public RequestMapProximityPopupView view;

    public RequestMapProximityPopupViewModel(ProximityRequestModel request, RequestModel requestModel)
    {
        // These are backing fields, so no change notifications fire here.
        this.request = request;
        this.requestModel = requestModel;
    }

    [RelayCommand]
    public void Ok()
    {
        view.Close(true);
    }

    [RelayCommand]
    public void Edit()
    {
        view.Close(false);
    }
}
