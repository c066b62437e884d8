// Stand-in for CommunityToolkit.Maui's PopupExtensions (older, v11 and before, API; NuGet package
// not served here). There is no screen: an open popup is kept in OpenPopups, with the page it sits
// on, until it is closed, so whatever shows the screen can show and drive it.
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Views;

public static class PopupExtensions
{
	static readonly List<(Popup Popup, Page Page)> openPopups = new();

	/// <summary>Popups now open, oldest first (the last one is on top), each with its page.</summary>
	public static IReadOnlyList<(Popup Popup, Page Page)> OpenPopups
	{
		get
		{
			lock (openPopups)
				return openPopups.ToArray();
		}
	}

	/// <summary>Raised after a popup opens or closes.</summary>
	public static event EventHandler? OpenPopupsChanged;

	/// <summary>
	/// Shows <paramref name="popup"/> over <paramref name="page"/> and completes with the result
	/// given to <see cref="Popup.Close"/>, or null when it is dismissed by a tap outside it.
	/// </summary>
	public static Task<object?> ShowPopupAsync(this Page page, Popup popup, CancellationToken token = default)
	{
		var result = new TaskCompletionSource<object?>(TaskCreationOptions.RunContinuationsAsynchronously);
		popup.Result = result;
		// The page is the popup's parent, so resources and an unset binding context come from it.
		popup.Parent = page;
		lock (openPopups)
			openPopups.Add((popup, page));
		OpenPopupsChanged?.Invoke(null, EventArgs.Empty);

		if (token.CanBeCanceled)
			token.Register(() =>
			{
				if (Remove(popup))
					result.TrySetCanceled(token);
			});
		return result.Task;
	}

	/// <summary>
	/// A tap outside <paramref name="popup"/>: closes it with a null result when
	/// CanBeDismissedByTappingOutsideOfPopup is true, else leaves it open. Returns whether it closed.
	/// </summary>
	public static bool TapOutside(Popup popup)
	{
		if (!popup.CanBeDismissedByTappingOutsideOfPopup)
			return false;
		return Dismiss(popup, null);
	}

	internal static bool Dismiss(Popup popup, object? result)
	{
		var shown = popup.Result;
		if (!Remove(popup))
			return false;
		shown?.TrySetResult(result);
		return true;
	}

	static bool Remove(Popup popup)
	{
		lock (openPopups)
		{
			var index = openPopups.FindIndex(p => p.Popup == popup);
			if (index < 0)
				return false;
			openPopups.RemoveAt(index);
		}
		popup.Result = null;
		popup.Parent = null;
		OpenPopupsChanged?.Invoke(null, EventArgs.Empty);
		return true;
	}
}
