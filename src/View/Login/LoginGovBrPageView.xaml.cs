/*
 * Stores the injected view model and makes it the page's binding context.
 */
using CynoTo.ViewModel.Login;


namespace CynoTo.View.Login;

public partial class LoginGovBrPageView
{
	LoginGovBrViewModel vm;
	public LoginGovBrPageView(LoginGovBrViewModel vm)
	{
		InitializeComponent();
		this.vm = vm;
		BindingContext = vm;
	}
}
