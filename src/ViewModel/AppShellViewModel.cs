/*
 * Gives the app shell a view model that adds nothing of its own and only passes connectivity and
 * configuration on to the base view model.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Networking;

namespace CynoTo.ViewModel;

public class AppShellViewModel : ViewModels.BaseViewModel
{
    public AppShellViewModel(IConnectivity connectivity, IConfiguration configuration) : base(connectivity, configuration)
    {
    }
}
