// Phone stand-in: what the package stand-ins show over the page (toolkit popups, UserDialogs' loading
// spinner and alerts), read from their public lists as screen layers.
using CommunityToolkit.Maui.Views;
using Controls.UserDialogs.Maui;

namespace CynoTo.Device;

static class Overlays
{
    /// <summary>Layers over the page, bottom first: popups, then the spinner, then UserDialogs' alerts.</summary>
    public static IEnumerable<Layer> Read()
    {
        var dialogs = Dialogs();
        if (dialogs != null && dialogs.IsHudShowing)
            yield return new Layer("loading" + (string.IsNullOrEmpty(dialogs.HudMessage) ? "" : ": " + dialogs.HudMessage)) { Blocked = true };
        foreach (var (popup, _) in PopupExtensions.OpenPopups)
        {
            var layer = new Layer("popup") { Popup = popup };
            layer.Lines.AddRange(ScreenWalker.Read(popup));
            yield return layer;
        }
        if (dialogs == null)
            yield break;
        foreach (var alert in dialogs.PendingAlerts)
            yield return new Layer("alert") { Dialog = new Dialog(alert.Title, alert.Message, [alert.OkText], _ => alert.PressOk(), alert.Dispose) };
    }

    // The app sets UserDialogs up in MauiProgram; before that it has none.
    static UserDialogsImplementation Dialogs()
    {
        try { return UserDialogs.Instance as UserDialogsImplementation; }
        catch (ArgumentException) { return null; }
    }

    /// <summary>What a phone turned off leaves behind in the stand-ins' lists: nothing.</summary>
    public static void Clear()
    {
        foreach (var (popup, _) in PopupExtensions.OpenPopups)
            popup.Close();
        if (Dialogs() is { } dialogs)
        {
            dialogs.HideHud();
            foreach (var alert in dialogs.PendingAlerts)
                alert.Dispose();
        }
    }

    /// <summary>The back button on a popup: closes it as a tap outside it would, when it may be dismissed.</summary>
    public static void Back(object popup)
    {
        if (!PopupExtensions.TapOutside((Popup)popup))
            throw new PhoneException("this popup can't be dismissed: choose one of its buttons");
    }
}
