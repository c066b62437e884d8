/*
 * Declares navigation by page type: pushing a page or replacing the main page.
 */
namespace CynoTo.Helpers
{
    public interface INavNavigationHelper
    {
        Task PushAsync<TPage>() where TPage : Page;
        Task NewMainPageAsync<TPage>() where TPage : Page;
    }
}
