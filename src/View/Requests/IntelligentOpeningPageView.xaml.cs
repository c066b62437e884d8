/*
 * Builds the page around its injected view model, registers itself on that model twice, then runs
 * the model's first-time check.
 */
namespace CynoTo.View.Requests;

public partial class IntelligentOpeningPageView : ContentPage
{
	public ViewModel.Request.IntelligentOpeningViewModel vm;

	public IntelligentOpeningPageView(ViewModel.Request.IntelligentOpeningViewModel vm)
	{
		InitializeComponent();
		this.vm = vm;
		BindingContext = vm;
		vm.View = this;
		vm.IntelligentView = this;
		// Runs only after the binding context and both view references on the model are set.
		vm.checkFirstTime();
	}
}
