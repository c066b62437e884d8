/*
 * Holds a list of intelligent opening results for a confirmation popup and closes the assigned
 * view, either returning the chosen item as its result or returning no result.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Models.Request;
using CynoTo.View.Popups;
using System.Collections.Generic;

namespace CynoTo.ViewModel.Popup
{
    public partial class IntelligentOpeningConfirmPopupViewModel : ObservableObject
    {
        [ObservableProperty]
        List<IntelligentOpeningResult> result;

        [ObservableProperty]
        IntelligentOpeningResult selectedItem;

        public IntelligentOpeningConfirmPopup view;

        public IntelligentOpeningConfirmPopupViewModel(List<IntelligentOpeningResult> result)
        {
            this.result = result;
        }

        [RelayCommand]
        public void ItemSelected()
        {
            // Hands SelectedItem back to the code awaiting the popup; view must be assigned before
            // either command runs.
            view.Close(SelectedItem);
        }

        [RelayCommand]
        public void No()
        {
            view.Close();
        }
    }
}
