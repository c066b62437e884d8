/*
 * A page that takes its view model from the constructor as its binding context and, on each
 * navigation to it, runs the view model's setup, version check and user check in that order.
 */
using Controls.UserDialogs.Maui;
using CynoTo.ViewModels;

namespace CynoTo.View.Home
{
    public partial class HomeRequestPageView : ContentPage
    {
        private HomeRequestViewModel vm;
        public HomeRequestPageView(HomeRequestViewModel vm)
        {
            InitializeComponent();
            this.vm = vm;
            BindingContext = vm;
        }

        protected override async void OnNavigatedTo(NavigatedToEventArgs args)
        {
            base.OnNavigatedTo(args);
            // The setup step runs on a thread-pool thread, and both checks wait until it
            // completes.
            await Task.Run(() =>
            {
                vm.setHourCurrentWithNameUser();
                vm.IsBusy = false;
                UserDialogs.Instance.HideHud();
            });
            await vm.VersionCheck();
            await vm.UserCheck();
            // Hides the HUD again once both checks have finished.
            UserDialogs.Instance.HideHud();
        }
    }
}
