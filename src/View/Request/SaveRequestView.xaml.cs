/*
 * Page that binds to the injected SaveRequestViewModel and awaits its LoadData directly, not
 * through Task.Run, each time the page is navigated to.
 */
using CynoTo.ViewModel.Request;

namespace CynoTo.View.Request;

public partial class SaveRequestView : ContentPage
{
    SaveRequestViewModel vm;

    public SaveRequestView(SaveRequestViewModel vm)
    {
        InitializeComponent();
        this.vm = vm;
        BindingContext = vm;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await vm.LoadData();
    }
}
