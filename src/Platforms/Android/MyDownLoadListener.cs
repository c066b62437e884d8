/*
 * Android download listener that passes each download URL to the system DownloadManager, with a
 * notification shown during and after the download.
 */
using CynoTo.Platforms.Android;
using Android.App;
using Android.Content;
using Android.Webkit;
using Microsoft.Maui.ApplicationModel;

namespace CynoTo.Platforms.Android
{
    public class MyDownLoadListener : Java.Lang.Object, IDownloadListener
    {
        public void OnDownloadStart(string url, string userAgent, string contentDisposition, string mimetype, long contentLength)
        {
            // A null current activity throws here; the ! operators only silence compiler warnings.
            var downloadManager = (DownloadManager)Platform.CurrentActivity!.GetSystemService(Context.DownloadService)!;
            var request = new DownloadManager.Request(global::Android.Net.Uri.Parse(url));
            request.SetNotificationVisibility(DownloadVisibility.VisibleNotifyCompleted);
            downloadManager.Enqueue(request);
        }
    }
}
