/*
 * Page that receives its view model through the constructor, binds to it, and reloads its data
 * whenever navigated to.
 */
using CynoTo.ViewModel.More;

namespace CynoTo.View.More;

public partial class OthersChannelsView : ContentPage
{
	public OthersChannelsViewModel vm;
    public OthersChannelsView(OthersChannelsViewModel vm)
	{
		InitializeComponent();
        this.vm = vm;
        BindingContext = vm;
    }


    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);

        // LoadData runs on a pool thread, keeping it off the UI thread.
        await Task.Run(() => vm.LoadData());
    }
}
