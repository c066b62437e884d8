/*
 * Page code that binds its injected view model and reloads that model's data on a background
 * thread each time the page is navigated to.
 */
using CynoTo.ViewModel.Request;

namespace CynoTo.View.Request;

public partial class TopRequestView : ContentPage
{
    private TopRequestViewModel vm;
    
    public TopRequestView(TopRequestViewModel vm)
	{
		InitializeComponent();
        this.vm = vm;    
        this.BindingContext = vm;
	}

	protected override async void OnNavigatedTo(NavigatedToEventArgs args)
	{
		base.OnNavigatedTo(args);
		// LoadData runs through Task.Run, off the UI thread, so the page is not blocked while data
		// loads.
		await Task.Run(() => vm.LoadData());
	}
}
