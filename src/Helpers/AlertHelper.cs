/*
 * Shows alerts on the current main page; the four-argument overload returns which button the user
 * chose.
 */
namespace CynoTo.Helpers
{
    public class AlertHelper
    {
        public AlertHelper()
        {
        }

        public static async Task DisplayAlert(string title, string message, string buttonTitle)
        {
            // The dialog is queued on the main thread and never awaited, so this method completes
            // before the user closes it and can be called from any thread.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await Application.Current.MainPage.DisplayAlert(title, message, buttonTitle);
            });
        }
        /// <summary>
        /// Awaits the dialog itself, so it completes only once the user dismisses it.
        /// </summary>
        public static async Task DisplayAlertT(string title, string message, string buttonTitle)
        {
            await Application.Current.MainPage.DisplayAlert(title, message, buttonTitle);
        }
     
        public static async Task<bool> DisplayAlert(string title, string message, string buttonTitleOK, string buttonTitleCancel)
        {
            return await Application.Current.MainPage.DisplayAlert(title, message, buttonTitleOK, buttonTitleCancel);
        }
    }
}
