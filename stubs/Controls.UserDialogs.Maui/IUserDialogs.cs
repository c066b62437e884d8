// Stand-in for Controls.UserDialogs.Maui (NuGet package, not served here): the dialog types the app
// calls.
namespace Controls.UserDialogs.Maui;

public enum MaskType
{
	Black,
	Gradient,
	Clear,
	None
}

/// <summary>A loading spinner; disposing it hides it.</summary>
public interface IHudDialog : IDisposable
{
	void Hide();
}

public class AlertConfig
{
	public string? Title { get; set; }

	public string? Message { get; set; }

	public string OkText { get; set; } = "Ok";

	/// <summary>Runs when OK is pressed.</summary>
	public Action? Action { get; set; }
}

public interface IUserDialogs
{
	/// <summary>The spinner now shown, or null when none is.</summary>
	IHudDialog? CurrentHudDialog { get; }

	/// <summary>Shows a spinner (when <paramref name="show"/>) in place of any other and returns it.</summary>
	IHudDialog Loading(string? message = null, string? cancelText = null, bool show = true, MaskType? maskType = null, Action? cancel = null);

	void ShowLoading(string? message = null, MaskType? maskType = null);

	/// <summary>Hides the spinner now shown, if any.</summary>
	void HideHud();

	/// <summary>Shows an alert with one OK button and returns at once; disposing the result dismisses it.</summary>
	IDisposable Alert(AlertConfig config);
}
