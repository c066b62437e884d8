// Stand-in for Controls.UserDialogs.Maui (NuGet package, not served here): the entry point, set up
// by UseUserDialogs.
using Microsoft.Maui.Hosting;

namespace Controls.UserDialogs.Maui;

public static class UserDialogs
{
	static IUserDialogs? instance;

	/// <summary>The dialogs in use; set by <see cref="UseUserDialogs"/>.</summary>
	public static IUserDialogs Instance
	{
		get => instance ?? throw new ArgumentException("UserDialogs is not set up: call UseUserDialogs() on the MauiAppBuilder.");
		set => instance = value;
	}

	/// <summary>Sets up <see cref="Instance"/>; <paramref name="configure"/> runs first.</summary>
	public static MauiAppBuilder UseUserDialogs(this MauiAppBuilder builder, Action? configure = null)
	{
		configure?.Invoke();
		Instance = new UserDialogsImplementation();
		return builder;
	}
}
