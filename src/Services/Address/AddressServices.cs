/*
 * Resolves addresses through HTTP endpoints whose templates come from the configuration, using the
 * inherited client. Each method formats its endpoint, sends a GET and deserializes the JSON body
 * with Newtonsoft; a non-success status throws ExceptionHelper with the location error text. The
 * two single-address lookups accept only a City exactly equal to "São Paulo", and the lookup by
 * position also needs digits in the house number. Autocomplete returns its list as received.
 */
#region Usings
using CynoTo.Helpers;
using System;
using System.Collections.Generic;
#endregion

namespace CynoTo.Services.Address
{
    public class AddressServices : BaseService, IAddressService
    {
        /// <summary>
        /// Hands the configuration to BaseService; this class adds no state of its own.
        /// </summary>
        public AddressServices(CynoTo.Models.Configuration.ConfigurationModel configuration) : base(configuration)
        {

        }
        public async System.Threading.Tasks.Task<CynoTo.Models.Address.AddressModel> GetAddressByLatLong(Microsoft.Maui.Devices.Sensors.Location position)
        {
            // InvariantCulture keeps the decimal point in the coordinates, so -23.55 is never
            // written as -23,55 under a comma-decimal culture.
            var response = await client.GetAsync(string.Format(System.Globalization.CultureInfo.InvariantCulture, configuration.BaseServicesEndpoints.SearchAddressByLatLong, position.Latitude, position.Longitude));
            if (response.IsSuccessStatusCode)
            {
                var address = Newtonsoft.Json.JsonConvert.DeserializeObject<CynoTo.Models.Address.AddressModel>(await response.Content.ReadAsStringAsync());
                // Returns only when City equals "São Paulo" by ordinal, case-sensitive comparison
                // and GetNumbers leaves something of Number; a null City throws at this check.
                if (address.City.Equals("São Paulo") && !string.IsNullOrEmpty(FormatHelper.GetNumbers(address.Number)))
                {
                    return address;
                }
                else if (!address.City.Equals("São Paulo"))
                {
                    throw new ExceptionHelper(response.StatusCode, string.Format(CynoTo.Strings.ErrorStrings.LocationOutsideOfCity, "São Paulo"));
                }
                else if (string.IsNullOrEmpty(FormatHelper.GetNumbers(address.Number)))
                {
                    throw new ExceptionHelper(response.StatusCode, CynoTo.Strings.ErrorStrings.AddressWithoutNumber);
                }
                else
                {
                    throw new ExceptionHelper(response.StatusCode, CynoTo.Strings.ErrorStrings.LocationError);
                }
            }
            else
            {
                // Any non-success HTTP status maps to the same location error, carrying the status
                // code.
                throw new ExceptionHelper(response.StatusCode, CynoTo.Strings.ErrorStrings.LocationError);
            }
        }
        public async System.Threading.Tasks.Task<CynoTo.Models.Address.AddressModel> GetByAddress(string endereco)
        {
            // The text is escaped as a query value before it goes into the endpoint.
            var response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.SearchAddress, Uri.EscapeDataString(endereco)));
            if (response.IsSuccessStatusCode)
            {
                var address = Newtonsoft.Json.JsonConvert.DeserializeObject<CynoTo.Models.Address.AddressModel>(await response.Content.ReadAsStringAsync());
                // Unlike the position lookup, no house number is required; any address whose City
                // is "São Paulo" is returned.
                if (address.City.Equals("São Paulo"))
                {
                    return address;
                }
                else if (!address.City.Equals("São Paulo"))
                {
                    throw new ExceptionHelper(response.StatusCode, string.Format(CynoTo.Strings.ErrorStrings.LocationOutsideOfCity, "São Paulo"));
                }
                else
                {
                    throw new ExceptionHelper(response.StatusCode, CynoTo.Strings.ErrorStrings.LocationError);
                }
            }
            else
            {
                throw new ExceptionHelper(response.StatusCode, CynoTo.Strings.ErrorStrings.LocationError);
            }
        }
        public async System.Threading.Tasks.Task<List<CynoTo.Models.Address.AddressModel>> GetAutoComplete(string endereco)
        {
            // The deserialized list is returned without the city check the other lookups apply.
            var response = await client.GetAsync(string.Format(configuration.BaseServicesEndpoints.AutoComplete, Uri.EscapeDataString(endereco)));
            if (response.IsSuccessStatusCode)
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<CynoTo.Models.Address.AddressModel>>(await response.Content.ReadAsStringAsync());
            }
            else
            {
                throw new ExceptionHelper(response.StatusCode, CynoTo.Strings.ErrorStrings.LocationError);
            }
        }
    }
}
