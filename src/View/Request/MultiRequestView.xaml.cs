/*
 * Page that binds to the injected MultiRequestViewModel and, each time it is navigated to, runs
 * the view model's LoadData on a thread-pool thread and awaits it.
 */
using CynoTo.ViewModel.Request;

namespace CynoTo.View.Request;

public partial class MultiRequestView : ContentPage
{
    MultiRequestViewModel vm;

    public MultiRequestView(MultiRequestViewModel vm)
    {
        InitializeComponent();
        this.vm = vm;
        BindingContext = vm;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await Task.Run(() => vm.LoadData());
    }
}
