/*
 * Page that binds to its injected view model, hands it the map control at construction and on each
 * navigation, then loads map data.
 */
using CynoTo.ViewModel.Request;
namespace CynoTo.View.Request;

public partial class RequestMapComplementView : ContentPage
{
    RequestMapComplementViewModel vm;
	public RequestMapComplementView(RequestMapComplementViewModel vm)
	{
		InitializeComponent();
		this.vm = vm;
		BindingContext = vm;
        vm.StartMap(map);
        vm.view = this;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // The awaits run StartMap before LoadMap, each on a background task.
        await Task.Run(() => { vm.StartMap(map); return Task.CompletedTask; });
        await Task.Run(() => vm.LoadMap());
    }
}
