/*
 * Displays a popup for choosing an address from a suggestion list. The constructor loads the XAML,
 * replaces the list's item template with one built in code, and then creates the view model. The
 * view model receives the connectivity service, configuration, address and the popup itself, and
 * becomes the binding context. Each row comes from a DataTemplate factory that builds its views
 * when called. Theme colors are read from application resources.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Views;
using CynoTo.Models.Address;
using CynoTo.Models.Configuration;
using CynoTo.ViewModel.Popup;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Networking;
namespace CynoTo.View.Popups;

public partial class RequestMapAddressPopupView : Popup
{
    private RequestMapAddressPopupViewModel vm;

    public RequestMapAddressPopupView(IConnectivity connectivity, ConfigurationModel configuration, AddressModel address)
    {
        InitializeComponent();
        // The named list field is assigned by InitializeComponent, so the template can only be set
        // after it runs; it replaces any template set in XAML.
        addressList.ItemTemplate = CreateAddressItemTemplate();
        // The view model also gets this popup instance, and the same object is kept in vm and used
        // as the binding source.
        BindingContext = vm = new(connectivity, configuration, address, this);
    }

    // Row of the address suggestion list: pin icon, formatted address and a separator line.
    internal static DataTemplate CreateAddressItemTemplate()
    {
        // The lambda runs for every row the list creates, so each row gets its own views and its
        // own tint behavior.
        return new DataTemplate(() =>
        {
            var tint = new IconTintColorBehavior();
            // The pin is tinted with the Black resource in the light theme and White in the dark
            // theme; a missing resource yields a null color.
            tint.SetAppTheme(IconTintColorBehavior.TintColorProperty, GetResourceColor("Black"), GetResourceColor("White"));

            var pin = new Image
            {
                Margin = new Thickness(20, 0, 0, 0),
                HeightRequest = 15,
                WidthRequest = 15,
                Source = ImageSource.FromFile("mappin.png")
            };
            Grid.SetColumn(pin, 0);
            pin.Behaviors.Add(tint);

            var text = new Label
            {
                Margin = new Thickness(10, 15, 20, 15),
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 2,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(text, 0);
            Grid.SetColumn(text, 1);
            // Binds to the Formatted property of the row's item, which becomes the row's binding
            // context.
            text.SetBinding(Label.TextProperty, "Formatted");

            var separator = new BoxView
            {
                Margin = new Thickness(10, 0, 10, 0),
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(separator, 1);
            Grid.SetColumn(separator, 0);
            // The separator sits in the second row and spans both columns, so the line runs under
            // the icon and the text.
            Grid.SetColumnSpan(separator, 2);

            var grid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star)
                },
                Children = { pin, text, separator }
            };

            // Normal and Selected both set a transparent background, so a selected row looks the
            // same as an unselected one.
            VisualStateManager.SetVisualStateGroups(grid, new VisualStateGroupList
            {
                new VisualStateGroup
                {
                    Name = "CommonStates",
                    States =
                    {
                        new VisualState
                        {
                            Name = "Normal",
                            Setters = { new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.Transparent } }
                        },
                        new VisualState
                        {
                            Name = "Selected",
                            Setters = { new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.Transparent } }
                        }
                    }
                }
            });

            return grid;
        });
    }

    private static Color GetResourceColor(string key)
    {
        // Yields null when there is no running application, the key is missing, or the value is
        // not a Color.
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value))
            return value as Color;
        return null;
    }
}
