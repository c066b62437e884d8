/*
 * Code-behind for a popup that loads its XAML layout and binds it to a new view model holding a
 * reference back to the popup.
 */
using CynoTo.ViewModel.Popup;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;

namespace CynoTo.View.Popups;

public partial class IntelligentOpeningTutorialPopup
{
    IntelligentOpeningTutorialPopupViewModel vm;

    public IntelligentOpeningTutorialPopup()
    {
        InitializeComponent();
        this.BindingContext = vm = new IntelligentOpeningTutorialPopupViewModel();
        // Gives the view model a handle on this popup instance, the one already set as its binding
        // context.
        vm.view = this;
    }
}
