/*
 * Binds an injected view model to this page, gives it a reference back to the page, and requests
 * permissions through it on a background thread after navigation.
 */
using CynoTo.ViewModels.Login;
using System;
using System.Threading.Tasks;

namespace CynoTo.View.Login;

public partial class IntroductionPageView : ContentPage
{
    private IntroductionViewModel viewModel;

    public IntroductionPageView(IntroductionViewModel vm)
    {
        this.InitializeComponent();

        BindingContext = viewModel = vm;
        vm.view = this;
    }

    protected async override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);

        // Task.Run moves GetPermissions off the UI thread.
        await Task.Run(() => viewModel.GetPermissions());
    }
}
