/*
 * Fits the title to screen width by trimming a logo-sized strip from the grid and the image.
 */
using System;

namespace CynoTo.View.CustonViews;

public partial class HomePageTitle : ContentView
{
    public HomePageTitle()
    {
       InitializeComponent();
        var displayInfo = DeviceDisplay.MainDisplayInfo;
        var largura = displayInfo.Width / displayInfo.Density;
        // For example, 1080 px at density 3 gives 360 units, a logo width of 17 and a grid of 343.
        var logoWidth = Math.Round(largura * 0.047);
        this.MainGrid.WidthRequest = largura - logoWidth;
        this.MainImage.Margin = new Thickness(-logoWidth, 0, 0, 0);
    }
}
