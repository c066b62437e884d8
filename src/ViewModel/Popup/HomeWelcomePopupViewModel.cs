/*
 * Backs a welcome alert popup. The constructor picks an icon and a message, and both commands
 * close the bound view; DontShowAgain also stores an opt-out flag. Static helpers let callers
 * decide whether to show the popup from three sources: the stored opt-out, a per-session flag kept
 * in Preferences, and an in-memory internal-navigation flag. MarkAppOpenedOrResumed clears the
 * session and navigation state, while ResetDontShowPreference clears both stored flags.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CynoTo.Helpers;
using CynoTo.View.Popups;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;

namespace CynoTo.ViewModel.Popup
{
    public partial class HomeWelcomePopupViewModel : ObservableObject
    {
        const string DONT_SHOW_ALERT_KEY = "DontShowAlertPopup";
        /// <summary>
        /// Stored in Preferences like the mute flag, and removed when the app is opened again, so
        /// each session shows the popup once.
        /// </summary>
        const string POPUP_SHOWN_THIS_SESSION_KEY = "PopupShownThisSession";
        const string APP_WAS_OPENED_KEY = "AppWasOpenedOrResumed";
        /// <summary>
        /// Static and held only in memory, so every instance shares it and it is lost when the
        /// process ends, unlike the flags kept in Preferences.
        /// </summary>
        static bool _isInternalNavigation = false;

        /// <summary>
        /// Assigned by the caller after construction; both commands use a null check, so they do
        /// nothing if it was never set.
        /// </summary>
        public HomeWelcomePopup view;

        [ObservableProperty]
        public string alertMessage = string.Empty;

        [ObservableProperty]
        public ImageSource alertIcon;

        public HomeWelcomePopupViewModel(string message = null)
        {
            // Falls back to the logo when the helper returns null for the first image.
            AlertIcon = ImageHelper.GetImageSourceFromFile("alertyelow2.png") ?? ImageHelper.GetImageSourceFromFile("logo156.png");

            AlertMessage = message ?? "Alerta do sistema";
        }

        [RelayCommand]
        public void Close()
        {
            view?.Close();
        }

        [RelayCommand]
        public void DontShowAgain()
        {
            Preferences.Set(DONT_SHOW_ALERT_KEY, true);

            view?.Close();
        }

        public static bool ShouldSkipAlertPopup()
        {
            return Preferences.Get(DONT_SHOW_ALERT_KEY, false);
        }

        public static void ResetDontShowPreference()
        {
            Preferences.Remove(DONT_SHOW_ALERT_KEY);
            Preferences.Remove(POPUP_SHOWN_THIS_SESSION_KEY);
        }

        public static bool WasPopupShownThisSession()
        {
            return Preferences.Get(POPUP_SHOWN_THIS_SESSION_KEY, false);
        }

        public static void MarkPopupShownThisSession()
        {
            Preferences.Set(POPUP_SHOWN_THIS_SESSION_KEY, true);
        }

        public static void MarkAsInternalNavigation()
        {
            _isInternalNavigation = true;
        }

        public static bool ShouldShowBasedOnNavigationType()
        {
            // One-shot flag: each MarkAsInternalNavigation suppresses exactly one check, and the
            // next call returns true again.
            if (_isInternalNavigation)
            {
                _isInternalNavigation = false;
                return false;
            }

            return true;
        }

        public static void MarkAppOpenedOrResumed()
        {
            _isInternalNavigation = false;
            Preferences.Remove(POPUP_SHOWN_THIS_SESSION_KEY);
        }
    }
}
