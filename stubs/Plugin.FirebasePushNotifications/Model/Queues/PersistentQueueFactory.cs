// Stand-in for Plugin.FirebasePushNotifications' notification queues (NuGet package, not served
// here). No push service sends anything here, so no notification is ever queued.
namespace Plugin.FirebasePushNotifications.Model.Queues;

public interface IQueueFactory
{
}

/// <summary>Chooses queues that keep their notifications across restarts of the app.</summary>
public class PersistentQueueFactory : IQueueFactory
{
}
