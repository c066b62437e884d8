/*
 * Supplies the Android notification channels for the Firebase push plugin. GetAll yields a single
 * default channel with high importance and public lock-screen visibility, created anew each time
 * the sequence is enumerated.
 */
using Android.App;
using Plugin.FirebasePushNotifications.Platforms.Channels;
using System.Collections.Generic;


namespace CynoTo.Platforms.Android.Notification
{
    public static class NotificationChannels
    {
        public static IEnumerable<NotificationChannelRequest> GetAll()
        {
            yield return new NotificationChannelRequest
            {
                ChannelId = "default_channel_id",
                ChannelName = "Default Channel",
                Description = "The default notification channel",
                LockscreenVisibility = NotificationVisibility.Public,
                Importance = NotificationImportance.High,
                IsDefault = true
            };
        }
    }
}
