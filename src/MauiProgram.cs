using System.Net.NetworkInformation;

using CommunityToolkit.Maui;
using CynoTo.Helpers;
using CynoTo.Platforms.Android.Notification;
using CynoTo.Services.User;
using CynoTo.ViewModel.Home;
using CynoTo.ViewModel.Request;
using CynoTo.ViewModel.User;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Controls.Maps;
using Plugin.FirebasePushNotifications;
using Plugin.FirebasePushNotifications.Model.Queues;

namespace CynoTo;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UseMauiCommunityToolkit()
            .UseMauiMaps()
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
            })
            .ConfigureFirebasePushNotifications(o =>
            {
                o.AutoInitEnabled = true;
                // Queued notifications persist until handled, so early arrivals are not lost.
                o.QueueFactory = new PersistentQueueFactory();

                // Android specific options
                o.Android.NotificationActivityType = typeof(MainActivity);
                // Android 8 and later drop notifications posted to a channel that was never
                // created, so all are registered here.
                o.Android.NotificationChannels = NotificationChannels.GetAll().ToArray();
            })
            .ConfigureEssentials(essentials =>
            {
                // Enables the VersionTracking calls App uses to clear the saved user after an
                // update.
                essentials.UseVersionTracking();
            });

        return builder.Build();
    }
}
