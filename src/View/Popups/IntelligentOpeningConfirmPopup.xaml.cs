/*
 * Popup that builds its own view model from the intelligent-opening results it is given, binds to
 * it, and puts itself in the view model's view field.
 */
using CommunityToolkit.Maui.Views;
using CynoTo.Models.Request;
using CynoTo.ViewModel.Popup;

namespace CynoTo.View.Popups;

public partial class IntelligentOpeningConfirmPopup : Popup
{
    private IntelligentOpeningConfirmPopupViewModel vm;
    public IntelligentOpeningConfirmPopup(List<IntelligentOpeningResult> result)
    {
        InitializeComponent();
        this.BindingContext = vm = new(result);
        vm.view = this;
    }
}
