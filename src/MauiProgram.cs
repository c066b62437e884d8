using System.Net.NetworkInformation;

using CommunityToolkit.Maui;
using Controls.UserDialogs.Maui;
using CynoTo.Helpers;
#if ANDROID
using CynoTo.Platforms.Android.Notification;
#endif
using CynoTo.Services.User;
using CynoTo.View.Login;
using CynoTo.ViewModel.Login;
using CynoTo.ViewModel.More;
using CynoTo.ViewModel.Request;
using CynoTo.ViewModels;
using CynoTo.ViewModels.Login;
using CynoTo.ViewModels.More;
using CynoTo.ViewModels.Request;
using CynoTo.ViewModels.Requests;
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
            .UseUserDialogs()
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

#if ANDROID
                // Android specific options
                o.Android.NotificationActivityType = typeof(MainActivity);
                // Android 8 and later drop notifications posted to a channel that was never
                // created, so all are registered here.
                o.Android.NotificationChannels = NotificationChannels.GetAll().ToArray();
#endif
            })
            .ConfigureEssentials(essentials =>
            {
                // Enables the VersionTracking calls App uses to clear the saved user after an
                // update.
                essentials.UseVersionTracking();
            });

        // The BaseService and BaseServicesEndpoints sections ship embedded in the app.
        builder.Configuration.AddJsonStream(typeof(MauiProgram).Assembly.GetManifestResourceStream("CynoTo.appsettings.json"));

        builder.Services.AddSingleton<IConnectivity>(Connectivity.Current);
        builder.Services.AddSingleton<INavNavigationHelper, NavNavigationHelper>();

        // Pages taken from the container before login; Shell builds route pages with their view
        // models from it.
        builder.Services.AddTransient<TutorialPageView>();
        builder.Services.AddTransient<IntroductionPageView>();
        builder.Services.AddTransient<LoginGovBrPageView>();
        builder.Services.AddTransient<LoginPortalView>();

        builder.Services.AddTransient<TutorialViewModel>();
        builder.Services.AddTransient<IntroductionViewModel>();
        builder.Services.AddTransient<LoginGovBrViewModel>();
        builder.Services.AddTransient<LoginPortalViewModel>();
        builder.Services.AddTransient<RecoverPasswordViewModel>();
        builder.Services.AddTransient<ProfileViewModel>();
        builder.Services.AddTransient<HomeRequestViewModel>();
        builder.Services.AddTransient<MyRequestViewModel>();
        builder.Services.AddTransient<RequestDetailsViewModel>();
        builder.Services.AddTransient<HistoricDetailsViewModel>();
        builder.Services.AddTransient<HistoricAnswerViewModel>();
        builder.Services.AddTransient<RequestCancelViewModel>();
        builder.Services.AddTransient<ComplementRequestViewModel>();
        builder.Services.AddTransient<SuccessComplementRequestViewModel>();
        builder.Services.AddTransient<AnnexRequestViewModel>();
        builder.Services.AddTransient<TopRequestViewModel>();
        builder.Services.AddTransient<MultiRequestViewModel>();
        builder.Services.AddTransient<RequestContentViewModel>();
        builder.Services.AddTransient<RequestMapViewModel>();
        builder.Services.AddTransient<RequestBaseFormViewModel>();
        builder.Services.AddTransient<RequestDynamicFormViewModel>();
        builder.Services.AddTransient<SaveRequestViewModel>();
        builder.Services.AddTransient<MoreHomeViewModel>();
        builder.Services.AddTransient<OthersChannelsViewModel>();
        builder.Services.AddTransient<SquaresChannelsViewModel>();
        builder.Services.AddTransient<QnaViewModel>();
        builder.Services.AddTransient<TermsOfUseViewModel>();
        builder.Services.AddTransient<PolicyOfPrivacyViewModel>();
        builder.Services.AddTransient<DescomplicaViewModel>();
        builder.Services.AddTransient<EvaluateAppViewModel>();
        builder.Services.AddTransient<AboutAppViewModel>();

        return builder.Build();
    }
}
