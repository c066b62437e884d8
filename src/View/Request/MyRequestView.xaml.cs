/*
 * Page bound to an injected view model, which also gets a reference back to this page.
 */
using CynoTo.ViewModels.Requests;
namespace CynoTo.View.Request;

public partial class MyRequestView : ContentPage
{

	MyRequestViewModel vm;
	public MyRequestView(MyRequestViewModel vm)
	{
		InitializeComponent();

		this.vm = vm;
		BindingContext = vm;

		this.vm.view = this;
	}

	protected override async void OnNavigatedTo(NavigatedToEventArgs args)
	{
		base.OnNavigatedTo(args);
		// Runs on each arrival at the page, so data reloads every time.
		await vm.LoadData();
	}
}
