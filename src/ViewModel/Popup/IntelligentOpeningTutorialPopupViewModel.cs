/*
 * Holds the data for a tutorial popup: an opening result and an alert image loaded at
 * construction. Its Ok command closes the view, so the view field must be set before Ok runs.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using CynoTo.Models.Request;
using CynoTo.View.Popups;

namespace CynoTo.ViewModel.Popup;
public partial class IntelligentOpeningTutorialPopupViewModel : ObservableObject
{
    [ObservableProperty]
    private IntelligentOpeningResult result;

    public IntelligentOpeningTutorialPopup view;

    [ObservableProperty]
    public ImageSource alerta;


    public IntelligentOpeningTutorialPopupViewModel()
    {
        // Sets the backing field, so no change notification is raised.
        alerta = ImageHelper.GetImageSourceFromFile("alerta");
    }

    [RelayCommand]
    public void Ok()
    {
        view.Close();
    }
}
