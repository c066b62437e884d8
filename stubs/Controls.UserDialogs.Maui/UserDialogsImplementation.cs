// Stand-in for Controls.UserDialogs.Maui (NuGet package, not served here). There is no screen: the
// spinner and the alerts not yet answered are kept here, public, so whatever shows the screen can
// show them and press OK.
namespace Controls.UserDialogs.Maui;

public class UserDialogsImplementation : IUserDialogs
{
	readonly object gate = new();
	readonly List<ShownAlert> alerts = new();
	HudDialog? current;

	/// <summary>Raised after the spinner or the list of alerts changes.</summary>
	public event EventHandler? Changed;

	public IHudDialog? CurrentHudDialog => current;

	/// <summary>Whether a spinner is shown.</summary>
	public bool IsHudShowing => current != null;

	/// <summary>The shown spinner's message, or null.</summary>
	public string? HudMessage => current?.Message;

	/// <summary>Alerts shown and not yet answered, oldest first.</summary>
	public IReadOnlyList<ShownAlert> PendingAlerts
	{
		get
		{
			lock (gate)
				return alerts.ToArray();
		}
	}

	// cancelText and cancel would add a cancel button to the spinner; the app never passes them.
	public IHudDialog Loading(string? message = null, string? cancelText = null, bool show = true, MaskType? maskType = null, Action? cancel = null)
	{
		var dialog = new HudDialog(this, message);
		if (show)
		{
			current = dialog;
			OnChanged();
		}
		return dialog;
	}

	public void ShowLoading(string? message = null, MaskType? maskType = null) => Loading(message, null, true, maskType);

	public void HideHud() => current?.Hide();

	public IDisposable Alert(AlertConfig config)
	{
		var alert = new ShownAlert(this, config);
		lock (gate)
			alerts.Add(alert);
		OnChanged();
		return alert;
	}

	internal void Hide(HudDialog dialog)
	{
		if (Interlocked.CompareExchange(ref current, null, dialog) == dialog)
			OnChanged();
	}

	internal bool Remove(ShownAlert alert)
	{
		lock (gate)
			if (!alerts.Remove(alert))
				return false;
		OnChanged();
		return true;
	}

	void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

	internal sealed class HudDialog(UserDialogsImplementation owner, string? message) : IHudDialog
	{
		public string? Message { get; } = message;

		public void Hide() => owner.Hide(this);

		public void Dispose() => Hide();
	}
}

/// <summary>An alert shown by IUserDialogs.Alert and not yet answered.</summary>
public sealed class ShownAlert : IDisposable
{
	readonly UserDialogsImplementation owner;
	readonly Action? action;

	internal ShownAlert(UserDialogsImplementation owner, AlertConfig config)
	{
		this.owner = owner;
		Title = config.Title;
		Message = config.Message;
		OkText = config.OkText;
		action = config.Action;
	}

	public string? Title { get; }

	public string? Message { get; }

	public string OkText { get; }

	/// <summary>Presses OK: the alert closes and its Action runs.</summary>
	public void PressOk()
	{
		if (owner.Remove(this))
			action?.Invoke();
	}

	/// <summary>Dismisses the alert without running its Action.</summary>
	public void Dispose() => owner.Remove(this);
}
