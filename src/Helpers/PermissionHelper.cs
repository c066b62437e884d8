/*
 * Asks for location, notification, camera, phone and storage permissions, and every method follows
 * the same steps. The status is read first, and Granted returns at once. On iOS a Denied status
 * shows a refusal alert and returns without requesting again. Otherwise, when the platform says a
 * rationale should be shown, an explanatory alert comes first; the permission is then requested
 * and its result returned as is. All platform calls go through the three replaceable delegates, so
 * replacing them changes every method at once.
 */
using CynoTo.Strings;

namespace CynoTo.Helpers
{
    public class PermissionHelper
    {
        // Permission calls go through these, which ask MAUI's Permissions; a host that has no
        // platform permissions (the phone stand-in) answers them instead.
        public static Func<Type, Task<PermissionStatus>> CheckStatus = t => ((Permissions.BasePermission)Activator.CreateInstance(t)).CheckStatusAsync();
        public static Func<Type, Task<PermissionStatus>> Request = t => ((Permissions.BasePermission)Activator.CreateInstance(t)).RequestAsync();
        /// <summary>
        /// Synchronous, unlike the other two delegates.
        /// </summary>
        public static Func<Type, bool> ShouldShowRationale = t => ((Permissions.BasePermission)Activator.CreateInstance(t)).ShouldShowRationale();

        public static async Task<PermissionStatus> CheckAndRequestLocationPermission()
        {
            var status = await CheckStatus(typeof(Permissions.LocationWhenInUse));

            // Granted skips every alert, so a user who has already allowed the permission sees
            // nothing.
            if (status == PermissionStatus.Granted)
                return status;

            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                // The three-argument DisplayAlert completes as soon as the dialog is queued, so
                // this return does not wait for the user to close it.
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.PermissionRefused, AlertStrings.DisplayOkButton);
                return status;
            }

            // Reached on non-iOS platforms, or on iOS with any status other than Granted or
            // Denied; the explanation appears only when the platform asks for one.
            if (ShouldShowRationale(typeof(Permissions.LocationWhenInUse)))
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.AskingLocationPermission, AlertStrings.DisplayOkButton);
            }

            // The request's result is returned without further alerts, whether it is Granted or
            // not.
            status = await Request(typeof(Permissions.LocationWhenInUse));
            return status;
        }

        /// <summary>
        /// Same flow as location, but for notifications.
        /// </summary>
        public static async Task<PermissionStatus> CheckAndRequestNotificationPermission()
        {
            var status = await CheckStatus(typeof(Permissions.PostNotifications));

            if (status == PermissionStatus.Granted)
                return status;

            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.PermissionRefused, AlertStrings.DisplayOkButton);
                return status;
            }

            if (ShouldShowRationale(typeof(Permissions.PostNotifications)))
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.AskingNotificationPermission, AlertStrings.DisplayOkButton);
            }

            status = await Request(typeof(Permissions.PostNotifications));
            return status;
        }

        /// <summary>
        /// The status and the request use LocationAlways, but the rationale check and its message
        /// use the when-in-use location permission.
        /// </summary>
        public static async Task<PermissionStatus> CheckAndRequestLocationAlwaysPermission()
        {
            var status = await CheckStatus(typeof(Permissions.LocationAlways));

            if (status == PermissionStatus.Granted)
                return status;

            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.PermissionRefused, AlertStrings.DisplayOkButton);
                return status;
            }

            if (ShouldShowRationale(typeof(Permissions.LocationWhenInUse)))
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.AskingLocationPermission, AlertStrings.DisplayOkButton);
            }

            status = await Request(typeof(Permissions.LocationAlways));
            return status;
        }

        public static async Task<PermissionStatus> CheckAndRequestCameraPermission()
        {
            // Called by CameraHelper.TakePhoto before it captures a photo.
            var status = await CheckStatus(typeof(Permissions.Camera));

            if (status == PermissionStatus.Granted)
                return status;

            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.PermissionRefused, AlertStrings.DisplayOkButton);
                return status;
            }

            if (ShouldShowRationale(typeof(Permissions.Camera)))
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.AskingCameraPermission, AlertStrings.DisplayOkButton);
            }

            status = await Request(typeof(Permissions.Camera));
            return status;
        }

        public static async Task<PermissionStatus> CheckAndRequestPermissionPhone()
        {
            var status = await CheckStatus(typeof(Permissions.Phone));

            if (status == PermissionStatus.Granted)
                return status;

            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.PermissionRefused, AlertStrings.DisplayOkButton);
                return status;
            }

            if (ShouldShowRationale(typeof(Permissions.Phone)))
            {
                // The explanation here uses DisplayPhonePermission rather than one of the Asking
                // strings.
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.DisplayPhonePermission, AlertStrings.DisplayOkButton);
            }

            status = await Request(typeof(Permissions.Phone));
            return status;
        }

        /// <summary>
        /// Used only by CameraHelper on Android below major version 13.
        /// </summary>
        public static async Task<PermissionStatus> CheckAndRequestStoragePermission()
        {
            // Checks and requests StorageWrite, the only storage permission used in this class.
            var status = await CheckStatus(typeof(Permissions.StorageWrite));

            if (status == PermissionStatus.Granted)
                return status;

            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.PermissionRefused, AlertStrings.DisplayOkButton);
                return status;
            }

            if (ShouldShowRationale(typeof(Permissions.StorageWrite)))
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.AskingStoragePermission, AlertStrings.DisplayOkButton);
            }

            status = await Request(typeof(Permissions.StorageWrite));
            return status;
        }
    }
}
