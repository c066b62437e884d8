// Stand-in for Plugin.FirebasePushNotifications (NuGet package, not served here). The push service
// is not rebuilt: registering makes a token of its own, which Token then returns.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

namespace Plugin.FirebasePushNotifications;

public interface IFirebasePushNotification
{
	/// <summary>The device's push token; null until registered.</summary>
	string Token { get; }

	Task RegisterForPushNotificationsAsync();
}

public class FirebasePushNotificationImplementation : IFirebasePushNotification
{
	public FirebasePushNotificationImplementation(FirebasePushNotificationOptions options)
	{
		if (options.AutoInitEnabled)
			Token = NewToken();
	}

	public string Token { get; private set; } = null!;

	public Task RegisterForPushNotificationsAsync()
	{
		Token ??= NewToken();
		return Task.CompletedTask;
	}

	static string NewToken() => Guid.NewGuid().ToString("N");
}

public static class FirebasePushNotificationBuilderExtensions
{
	/// <summary>Runs <paramref name="configure"/> on the options and registers IFirebasePushNotification.</summary>
	public static MauiAppBuilder ConfigureFirebasePushNotifications(this MauiAppBuilder builder, Action<FirebasePushNotificationOptions> configure)
	{
		var options = new FirebasePushNotificationOptions();
		configure(options);
		builder.Services.AddSingleton<IFirebasePushNotification>(new FirebasePushNotificationImplementation(options));
		return builder;
	}
}
