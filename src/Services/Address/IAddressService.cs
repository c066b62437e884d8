/*
 * Declares address lookups by coordinates or by address text, plus autocomplete that returns
 * several candidate addresses.
 */
using CynoTo.Models.Address;

namespace CynoTo.Services.Address
{
    public interface IAddressService
    {
        Task<AddressModel> GetAddressByLatLong(Location position);
        Task<AddressModel> GetByAddress(string endereco);
        Task<List<AddressModel>> GetAutoComplete(string endereco);
    }
}
