// Stand-in for CommunityToolkit.Maui's Popup (older, v11 and before, API; NuGet package not served
// here). A popup is a content view shown over a page by PopupExtensions.ShowPopupAsync; Close hands
// its result to the awaiting caller.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace CommunityToolkit.Maui.Views;

public class Popup : ContentView
{
	public static readonly BindableProperty ColorProperty =
		BindableProperty.Create(nameof(Color), typeof(Color), typeof(Popup), Colors.White);

	public static readonly BindableProperty CanBeDismissedByTappingOutsideOfPopupProperty =
		BindableProperty.Create(nameof(CanBeDismissedByTappingOutsideOfPopup), typeof(bool), typeof(Popup), true);

	// Completed by Close; set while the popup is shown.
	internal TaskCompletionSource<object?>? Result;

	/// <summary>Background colour of the popup window.</summary>
	public Color Color
	{
		get => (Color)GetValue(ColorProperty);
		set => SetValue(ColorProperty, value);
	}

	/// <summary>When true (the default), a tap outside the popup closes it with a null result.</summary>
	public bool CanBeDismissedByTappingOutsideOfPopup
	{
		get => (bool)GetValue(CanBeDismissedByTappingOutsideOfPopupProperty);
		set => SetValue(CanBeDismissedByTappingOutsideOfPopupProperty, value);
	}

	/// <summary>Closes the popup; the ShowPopupAsync that showed it returns <paramref name="result"/>.</summary>
	public void Close(object? result = null) => PopupExtensions.Dismiss(this, result);

	/// <summary>Closes the popup like <see cref="Close"/>.</summary>
	public Task CloseAsync(object? result = null, CancellationToken token = default)
	{
		token.ThrowIfCancellationRequested();
		Close(result);
		return Task.CompletedTask;
	}
}
