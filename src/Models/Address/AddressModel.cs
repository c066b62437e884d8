/*
 * Holds one address together with its coordinates, a formatted form and a list of proximity
 * requests.
 */
using CynoTo.Models.Request;

namespace CynoTo.Models.Address
{
    public class AddressModel
    {
        public string Address { get; set; }
        public string Neighborhood { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Number { get; set; }
        public string Reference { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Formatted { get; set; }
        public List<ProximityRequestModel> proximityRequests { get; set; }

        /// <summary>
        /// Joins street and number, so "Main St" and "10" give "Main St, 10"; null parts become
        /// empty, and two nulls give ", ".
        /// </summary>
        public string SimpleAddress => Address + ", " + Number;
    }
}
