/*
 * Hosts the logged-in shell, binding its view model and registering navigation routes on creation.
 */
using CynoTo.Helpers;
using CynoTo.View.Home;
using CynoTo.ViewModel;

namespace CynoTo;

public partial class AppShell : Shell
{
    private AppShellViewModel vm;
    public AppShell(AppShellViewModel vm)
    {
        InitializeComponent();
        this.vm = vm;
        BindingContext = vm;
        RoutingHelper.SetRoutes();

    }
}
