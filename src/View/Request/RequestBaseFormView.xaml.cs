/*
 * Page bound to its injected view model; each navigation to the page reruns the view model's data
 * load on a thread-pool thread.
 */
using CommunityToolkit.Maui.Behaviors;
using CynoTo.View.CustonViews;
using CynoTo.ViewModel.Request;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using System;
using System.Threading.Tasks;

namespace CynoTo.View.Request;

public partial class RequestBaseFormView : ContentPage
{
    RequestBaseFormViewModel vm;
    public RequestBaseFormView(RequestBaseFormViewModel vm)
    {
        InitializeComponent();
        this.vm = vm;
        BindingContext = vm;
        // Gives the view model a reference back to this page, set before any navigation triggers
        // loading.
        vm.view = this;
    }
    protected async override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await Task.Run(() =>
        {
           return vm.LoadData();
        });
    }
}
