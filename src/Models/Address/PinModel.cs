/*
 * Map pin extended to carry an associated proximity request model.
 */
using CynoTo.Models.Request;

namespace CynoTo.Models.Address
{
    public class PinModel : Microsoft.Maui.Controls.Maps.Pin
    {
        public CynoTo.Models.Request.ProximityRequestModel Request { get; set; }
    }
}
