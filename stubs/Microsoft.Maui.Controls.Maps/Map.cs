// Stand-in for Microsoft.Maui.Controls.Maps.Map (NuGet package, not served here). There is no map
// drawing: the map keeps the region it shows and its pins, for whatever shows the screen.
using System.Collections.ObjectModel;
using Microsoft.Maui.Maps;

namespace Microsoft.Maui.Controls.Maps;

public class Map : View
{
	readonly ObservableCollection<Pin> pins = new();
	MapSpan? visibleRegion;

	public bool IsShowingUser { get; set; }

	public bool IsZoomEnabled { get; set; } = true;

	public bool IsScrollEnabled { get; set; } = true;

	public IList<Pin> Pins => pins;

	/// <summary>The region the map now shows; null until the map is first moved.</summary>
	public MapSpan? VisibleRegion
	{
		get => visibleRegion;
		private set
		{
			visibleRegion = value;
			OnPropertyChanged();
		}
	}

	/// <summary>Shows <paramref name="mapSpan"/>: it becomes the visible region.</summary>
	public void MoveToRegion(MapSpan mapSpan) => VisibleRegion = mapSpan;
}
