/*
 * Wraps Shell.Current navigation in static methods that take route strings, such as those
 * registered by RoutingHelper.SetRoutes. GoToShellMainPage installs a new AppShell as the main
 * page, and Shell.Current refers to that shell from then on.
 */
using CynoTo.ViewModel;
using Microsoft.Maui.Networking;

namespace CynoTo.Helpers
{
    public class ShellNavigationHelper
    {
        public static async Task GoTo(string route)
        {
            await Shell.Current.GoToAsync(route);
        }

        /// <summary>
        /// The parm entries reach the target page as navigation parameters.
        /// </summary>
        public static async Task GoTo(string route, Dictionary<string, object> parm)
        {
            await Shell.Current.GoToAsync(route, parm);
        }

        public static async Task GoBack()
        {
            await Shell.Current.GoToAsync("..");

        }

        public static async Task NewMainPageAsync(string route)
        {
            // The "//" prefix makes the route absolute, replacing the navigation stack.
            await Shell.Current.GoToAsync("//" + route);
        }
        /// <summary>
        /// Not awaited, so this returns before navigation finishes.
        /// </summary>
        public static void NewMainPage(string route)
        {
            Shell.Current.GoToAsync("//" + route);
        }

        public static void GoToShellMainPage(Microsoft.Extensions.Configuration.IConfiguration configuration, IConnectivity connectivity)
        {
            Application.Current.MainPage = new AppShell(new AppShellViewModel(connectivity, configuration));
        }

        public static async Task GoBackToRoot()
        {
            await Shell.Current.Navigation.PopToRootAsync();
        }
    }
}
