// Stand-in for Plugin.FirebasePushNotifications (NuGet package, not served here): the options the
// app sets. The Android-only options are not here; the app sets them only in its Android build.
using Plugin.FirebasePushNotifications.Model.Queues;

namespace Plugin.FirebasePushNotifications;

public class FirebasePushNotificationOptions
{
	/// <summary>Whether the token is made at start-up without waiting for registration.</summary>
	public bool AutoInitEnabled { get; set; }

	/// <summary>Makes the queue that holds notifications received before they are handled.</summary>
	public IQueueFactory? QueueFactory { get; set; }
}
