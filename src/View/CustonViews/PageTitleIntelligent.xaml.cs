/*
 * Title view that narrows its grid and shifts its image left by about a fifth of the screen width.
 */
using Microsoft.Maui.Devices;

namespace CynoTo.View.CustonViews;

public partial class PageTitleIntelligent : ContentView
{
    public PageTitleIntelligent()
    {
        InitializeComponent();
        var displayInfo = DeviceDisplay.MainDisplayInfo;
        double width = displayInfo.Width / displayInfo.Density;
        // E.g. 1080 px at density 2.625 gives width 411.4, offset 84, grid width 327.4.
        double offset = Math.Round(width * 0.203);
        MainGrid.WidthRequest = width - offset;
        MainImage.Margin = new Thickness(-offset, 0, 0, 0);
    }
}
