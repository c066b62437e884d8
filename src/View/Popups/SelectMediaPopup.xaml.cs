/*
 * Code-behind for a popup that builds its own view model and binds the popup to it.
 */
using CommunityToolkit.Maui.Views;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

using AlohaKit.Animations;


namespace CynoTo.View.Popups;

public partial class SelectMediaPopup : Popup
{
    #region Settings

    CynoTo.ViewModels.Popups.SelectMediaPopupViewModel viewModel;

    #endregion

    public SelectMediaPopup()
    {
        InitializeComponent();
        BindingContext = viewModel = new();
        // Gives the view model a back-reference to this popup instance.
        viewModel.view = this;
    }
}
