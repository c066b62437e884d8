// Stand-in for Microsoft.Maui.Controls.Maps.Pin, PinType and PinClickedEventArgs (package
// Microsoft.Maui.Controls.Maps, not served here): a marker on the map; SendMarkerClick is a tap on it.
using Microsoft.Maui.Devices.Sensors;

namespace Microsoft.Maui.Controls.Maps;

public enum PinType
{
	Generic,
	Place,
	SavedPin,
	SearchResult
}

public class PinClickedEventArgs : EventArgs
{
	public bool HideInfoWindow { get; set; }
}

public class Pin : Element
{
	public string? Label { get; set; }

	public string? Address { get; set; }

	public Location? Location { get; set; }

	public PinType Type { get; set; }

	public event EventHandler<PinClickedEventArgs>? MarkerClicked;

	/// <summary>A tap on the marker: raises MarkerClicked and returns the handlers' HideInfoWindow.</summary>
	public bool SendMarkerClick()
	{
		var args = new PinClickedEventArgs();
		MarkerClicked?.Invoke(this, args);
		return args.HideInfoWindow;
	}
}
