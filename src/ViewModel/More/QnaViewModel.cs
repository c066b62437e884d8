/*
 * Loads question-and-answer items from MoreService and filters them by search text. LoadData fills
 * Model and points ModelBackup at the same collection. Search builds filtered copies from
 * ModelBackup and puts it back when the text is cleared, so it relies on LoadData having run
 * first.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using CynoTo.Models.More;
using CynoTo.Services.More;
using CynoTo.Strings;
using CynoTo.ViewModels;
using Microsoft.Extensions.Configuration;
using System.Collections.ObjectModel;
using Controls.UserDialogs.Maui;

namespace CynoTo.ViewModel.More
{
    public partial class QnaViewModel : BaseViewModel
    {
        #region Properties

        [ObservableProperty]
        private ObservableCollection<QnaModel> modelBackup;
        
        [ObservableProperty]
        private ObservableCollection<QnaModel> model;

        [ObservableProperty]
        private string searchText;
        #endregion

        #region ViewModel

        public QnaViewModel(IConnectivity connectivity, IConfiguration configuration) : base (connectivity, configuration) { }

        public async Task LoadData()
        {
            using (Controls.UserDialogs.Maui.UserDialogs.Instance.Loading(GeneralStrings.Loading))
            {
                IsBusy = true;
                try
                {
                    MoreService service = new MoreService(this.appConfiguration);

                    var response = await service.GetQna();

                    // The assignment is queued without awaiting, so IsBusy and the HUD clear
                    // before the lists are set.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        Model = new ObservableCollection<QnaModel>(response);

                        // Both properties hold one instance. Search only replaces Model and never
                        // changes this collection, so the full list survives any number of
                        // searches.
                        ModelBackup = Model;
                    });
                }
                catch (Exception e)
                {
                    await MainThread.InvokeOnMainThreadAsync(async () =>
                    {
                        await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, e.Message, AlertStrings.DisplayOkButton);
                    });
                }
                finally
                {
                    IsBusy = false;
                    UserDialogs.Instance.HideHud();
                }
            }
        }

        [RelayCommand]
        public void Search()
        {
            // Matching is case-insensitive against question or answer. With SearchText "Senha", an
            // item whose answer contains "senha" is kept. Before LoadData completes, ModelBackup
            // is null, so the filter runs over an empty array and yields an empty list.
            if (!string.IsNullOrEmpty(SearchText))
            {
                Model = new ObservableCollection<QnaModel>((ModelBackup ?? [])
                        .Where(x =>
                            x.question.ToLower().Contains(SearchText.ToLower()) ||
                           x.answer.ToLower().Contains(SearchText.ToLower()))
                        .ToList());
            }
            else
            {
                // A null or empty search restores the full list by reference, not as a copy.
                Model = ModelBackup;
            }
        }
        
        [RelayCommand]
        public async void NavigateBack()
        {
            await ShellNavigationHelper.GoBack();
        }
        #endregion
    }
}
