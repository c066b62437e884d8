// Stand-in for CommunityToolkit.Maui's IconTintColorBehavior (NuGet package, not served here).
// Tinting an icon is drawing work that no screen here does, so the behavior only holds its colour.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace CommunityToolkit.Maui.Behaviors;

public class IconTintColorBehavior : Behavior<View>
{
	public static readonly BindableProperty TintColorProperty =
		BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(IconTintColorBehavior));

	/// <summary>Colour the attached image's icon is drawn in.</summary>
	public Color? TintColor
	{
		get => (Color?)GetValue(TintColorProperty);
		set => SetValue(TintColorProperty, value);
	}
}
