// Stand-in for Microsoft.Maui.Maps.MapSpan (package Microsoft.Maui.Controls.Maps, not served here):
// a region around a centre point, in degrees of latitude and longitude.
using Microsoft.Maui.Devices.Sensors;

namespace Microsoft.Maui.Maps;

public sealed class MapSpan
{
	public MapSpan(Location center, double latitudeDegrees, double longitudeDegrees)
	{
		Center = center;
		LatitudeDegrees = latitudeDegrees;
		LongitudeDegrees = longitudeDegrees;
	}

	public Location Center { get; }

	/// <summary>Height of the region in degrees of latitude.</summary>
	public double LatitudeDegrees { get; }

	/// <summary>Width of the region in degrees of longitude.</summary>
	public double LongitudeDegrees { get; }
}
