// Stand-in for AlohaKit.Controls.Rating (package AlohaKit, not served here): a row of ItemsCount
// stars; Value is how many are selected. Nothing is drawn here: a tap on a star is setting Value.
using Microsoft.Maui.Controls;

namespace AlohaKit.Controls;

public class Rating : GraphicsView
{
	public static readonly BindableProperty ItemsCountProperty =
		BindableProperty.Create(nameof(ItemsCount), typeof(int), typeof(Rating), 5);

	public static readonly BindableProperty ValueProperty =
		BindableProperty.Create(nameof(Value), typeof(int), typeof(Rating), 0, BindingMode.TwoWay);

	/// <summary>How many stars are drawn.</summary>
	public int ItemsCount
	{
		get => (int)GetValue(ItemsCountProperty);
		set => SetValue(ItemsCountProperty, value);
	}

	/// <summary>How many stars are selected, 0 to ItemsCount.</summary>
	public int Value
	{
		get => (int)GetValue(ValueProperty);
		set => SetValue(ValueProperty, value);
	}
}
