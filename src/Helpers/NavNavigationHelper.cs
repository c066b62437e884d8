/*
 * Navigation on the application's main page: the instance methods build pages from the
 * dependency-injection container, and the static ones push, pop or replace pages that are passed
 * in.
 */
namespace CynoTo.Helpers;

using Microsoft.Extensions.DependencyInjection;

public class NavNavigationHelper : INavNavigationHelper
{
    private readonly IServiceProvider serviceProvider;

    public NavNavigationHelper(IServiceProvider serviceProvider)
    {
        this.serviceProvider = serviceProvider;
    }

    public async Task PushAsync<TPage>() where TPage : Page
    {
        // GetRequiredService throws if TPage is not registered with the container.
        var page = serviceProvider.GetRequiredService<TPage>();
        await Application.Current.MainPage.Navigation.PushAsync(page);
    }

    public static async Task GoBack()
    {
        await Application.Current.MainPage.Navigation.PopAsync();
    }

    public static async Task GoBackToRoot()
    {
        await Application.Current.MainPage.Navigation.PopToRootAsync();
    }
    
    public static async Task GoForward(Page page)
    {
        await Application.Current.MainPage.Navigation.PushAsync(page);
    }

    public static void NewMainPage(Page page)
    {
        // The main page is replaced only when the resource is found, so otherwise the call does
        // nothing; a value that is not a Color makes the cast throw.
        Application.Current.Resources.TryGetValue("MainTempBackgroundColor", out object color);

        if (color != null)
            Application.Current.MainPage = new NavigationPage(page) { BarBackgroundColor = (Color)color };
    }

    public async Task NewMainPageAsync<TPage>() where TPage : Page
    {
        var page = serviceProvider.GetRequiredService<TPage>();
        Application.Current.MainPage = new NavigationPage(page);
    }
}
