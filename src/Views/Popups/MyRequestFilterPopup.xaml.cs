/*
 * Popup code-behind that loads its XAML and binds it to a view model given this popup.
 */
using CommunityToolkit.Maui.Views;
using CynoTo.ViewModels.Popups;

namespace CynoTo.Views.Popups;

public partial class MyRequestFilterPopup : Popup
{
    private MyRequestFilterPopupViewModel vm;

    public MyRequestFilterPopup()
    {
        InitializeComponent();
        // The same view model instance is kept in the field and used as the binding context.
        BindingContext = vm = new MyRequestFilterPopupViewModel(this);
    }
}
