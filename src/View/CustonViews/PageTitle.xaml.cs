/*
 * Same sizing as the home title, but the trimmed strip is 20.3% of screen width.
 */
using System;

namespace CynoTo.View.CustonViews;

public partial class PageTitle : ContentView
{
    public PageTitle()
    {
        InitializeComponent();

        var displayInfo = DeviceDisplay.MainDisplayInfo;
        var largura = displayInfo.Width / displayInfo.Density;
        // For example, 360 units times 0.203 gives 73.08, rounded to 73, so the grid requests 287.
        var logoWidth = Math.Round(largura * 0.203);
        this.MainGrid.WidthRequest = largura - logoWidth;
        this.MainImage.Margin = new Thickness(-logoWidth, 0, 0, 0);

    }
}
