/*
 * Hosts the request map page: the constructor hands the map control to the view model, and each
 * navigation to the page reloads it off the UI thread.
 */
using CynoTo.ViewModel.Request;
using System.Threading.Tasks;

namespace CynoTo.View.Request;

public partial class RequestMapView : ContentPage
{
	RequestMapViewModel vm;
    public RequestMapView(RequestMapViewModel vm)
	{
        InitializeComponent();
        this.vm=vm;
        // This must follow InitializeComponent, which creates the map element passed here.
        vm.StartMap(map);
        this.BindingContext =vm;
        vm.view = this;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
     
        base.OnNavigatedTo(args);

        // LoadMap runs on a thread-pool thread, not the UI thread.
        await Task.Run(() => vm.LoadMap());

    }
}
