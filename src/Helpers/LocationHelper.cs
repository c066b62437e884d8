/*
 * Gives device coordinates or fixed fallback coordinates, and checks that an address has its
 * required fields.
 */
using CynoTo.Models.Address;

namespace CynoTo.Helpers;

public class LocationHelper
{
    public static async Task<Location> GetLocation()
    {      
        // The last known location can be null, for example with no cached fix; null is returned
        // then.
        var location = await Geolocation.GetLastKnownLocationAsync();
        if (location == null) return null;
        // A found fix is also stored in the shared App.lastPosition before it is returned.
        return App.lastPosition = new Location(location.Latitude, location.Longitude);
    }

    public static Location GetDefaultLocation()
    {
        return new Location(-23.5486, -46.6392);
    }

    /// <summary>
    /// A null address fails, as does an empty Address, Number, City, Neighborhood or ZipCode, or a
    /// Number of "0"; State and Reference are not checked.
    /// </summary>
    public static bool ValidateAddress(AddressModel address)
    {
        if (address == null) return false;
        if (string.IsNullOrEmpty(address.Address)) return false;
        if (string.IsNullOrEmpty(address.Number)) return false;
        if (address.Number.Equals("0")) return false;
        if (string.IsNullOrEmpty(address.City)) return false;
        if (string.IsNullOrEmpty(address.Neighborhood)) return false;
        if (string.IsNullOrEmpty(address.ZipCode)) return false;

        return true;
    }
}
