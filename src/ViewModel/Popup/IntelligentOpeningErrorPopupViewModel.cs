/*
 * Carries one intelligent opening result for an error popup, whose only command closes the
 * assigned view without a result.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Models.Request;
using CynoTo.View.Popups;

namespace CynoTo.ViewModel.Popup
{
    public partial class IntelligentOpeningErrorPopupViewModel : ObservableObject
    {
        /// <summary>
        /// Set by the caller; the constructor leaves it null.
        /// </summary>
        [ObservableProperty]
        IntelligentOpeningResult result;

        public IntelligentOpeningErrorPopup view;

        public IntelligentOpeningErrorPopupViewModel()
        {

        }

        [RelayCommand]
        public void Ok()
        {
            view.Close();
        }
    }
}
