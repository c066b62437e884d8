/*
 * Popup that creates its own view model, binds to it, and puts itself in that view model's view
 * field.
 */
using CommunityToolkit.Maui.Views;
using CynoTo.ViewModel.Popup;

namespace CynoTo.View.Popups;

public partial class IntelligentOpeningErrorPopup : Popup
{
    private IntelligentOpeningErrorPopupViewModel vm;
    public IntelligentOpeningErrorPopup()
    {
        InitializeComponent();
        this.BindingContext = vm = new();
        vm.view = this;
    }
}
