using CynoTo.Strings;

namespace CynoTo.Helpers
{
    public class PermissionHelper
    {
        /// <summary>
        /// Returns immediately if already granted; on iOS a denial is final, so the user is told
        /// and no new request is made.
        /// </summary>
        public static async Task<PermissionStatus> CheckAndRequestLocationPermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

            if (status == PermissionStatus.Granted)
                return status;

            // iOS does not show the system prompt again after a refusal, so asking again would do
            // nothing.
            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.PermissionRefused, AlertStrings.DisplayOkButton);
                return status;
            }

            // Explains the reason before requesting when the platform says a rationale should be
            // shown.
            if (Permissions.ShouldShowRationale<Permissions.LocationWhenInUse>())
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.AskingLocationPermission, AlertStrings.DisplayOkButton);
            }

            status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
            return status;
        }

        /// <summary>
        /// Same flow as location, but for notifications; the rationale reuses the location message
        /// text.
        /// </summary>
        public static async Task<PermissionStatus> CheckAndRequestNotificationPermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.PostNotifications>();

            if (status == PermissionStatus.Granted)
                return status;

            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.PermissionRefused, AlertStrings.DisplayOkButton);
                return status;
            }

            if (Permissions.ShouldShowRationale<Permissions.PostNotifications>())
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.AskingLocationPermission, AlertStrings.DisplayOkButton);
            }

            status = await Permissions.RequestAsync<Permissions.PostNotifications>();
            return status;
        }

        /// <summary>
        /// The rationale check uses LocationWhenInUse while the request is for LocationAlways.
        /// </summary>
        public static async Task<PermissionStatus> CheckAndRequestLocationAlwaysPermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.LocationAlways>();

            if (status == PermissionStatus.Granted)
                return status;

            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.PermissionRefused, AlertStrings.DisplayOkButton);
                return status;
            }

            if (Permissions.ShouldShowRationale<Permissions.LocationWhenInUse>())
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.AskingLocationPermission, AlertStrings.DisplayOkButton);
            }

            status = await Permissions.RequestAsync<Permissions.LocationAlways>();
            return status;
        }

        /// <summary>
        /// Same flow as location, using the camera rationale message.
        /// </summary>
        public static async Task<PermissionStatus> CheckAndRequestCameraPermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.Camera>();

            if (status == PermissionStatus.Granted)
                return status;

            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.PermissionRefused, AlertStrings.DisplayOkButton);
                return status;
            }

            if (Permissions.ShouldShowRationale<Permissions.Camera>())
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.AskingCameraPermission, AlertStrings.DisplayOkButton);
            }

            status = await Permissions.RequestAsync<Permissions.Camera>();
            return status;
        }

        /// <summary>
        /// Same flow, for the phone permission.
        /// </summary>
        public static async Task<PermissionStatus> CheckAndRequestPermissionPhone()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.Phone>();

            if (status == PermissionStatus.Granted)
                return status;

            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.PermissionRefused, AlertStrings.DisplayOkButton);
                return status;
            }

            if (Permissions.ShouldShowRationale<Permissions.Phone>())
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.DisplayPhonePermission, AlertStrings.DisplayOkButton);
            }

            status = await Permissions.RequestAsync<Permissions.Phone>();
            return status;
        }

        /// <summary>
        /// Used only by CameraHelper on Android below major version 13; the rationale reuses the
        /// phone message text.
        /// </summary>
        public static async Task<PermissionStatus> CheckAndRequestStoragePermission()
        {
            var status = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();

            if (status == PermissionStatus.Granted)
                return status;

            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.PermissionRefused, AlertStrings.DisplayOkButton);
                return status;
            }

            if (Permissions.ShouldShowRationale<Permissions.StorageWrite>())
            {
                await AlertHelper.DisplayAlert(AlertStrings.GeneralErrorTitle, AlertStrings.DisplayPhonePermission, AlertStrings.DisplayOkButton);
            }

            status = await Permissions.RequestAsync<Permissions.StorageWrite>();
            return status;
        }
    }
}
