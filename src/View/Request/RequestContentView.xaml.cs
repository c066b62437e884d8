/*
 * Page bound to its injected view model that reruns the view model's data load on a thread-pool
 * thread each time the page is navigated to.
 */
using CynoTo.View.CustonViews;
using CynoTo.ViewModel.Request;
using System;
using System.Threading.Tasks;

namespace CynoTo.View.Request;

public partial class RequestContentView : ContentPage
{
    RequestContentViewModel vm;

    public RequestContentView(RequestContentViewModel vm)
    {
        InitializeComponent();
        this.vm = vm;
        BindingContext = vm;
    }

    protected async override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await Task.Run(async () =>
        {
            await vm.LoadData();
        });
    }
}
