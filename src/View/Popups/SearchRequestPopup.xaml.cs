/*
 * Popup that binds to a view model supplied by its caller and sets that model's view field to
 * itself.
 */
using CommunityToolkit.Maui.Views;

using CynoTo.ViewModels.Popups;

namespace CynoTo.View.Popups;

public partial class SearchRequestPopup : Popup
{
    private SearchRequestPopupViewModel viewModel;
    public SearchRequestPopup(SearchRequestPopupViewModel vm)
    {
        InitializeComponent();

        this.BindingContext = this.viewModel = vm;
        vm.view = this;
    }
}
