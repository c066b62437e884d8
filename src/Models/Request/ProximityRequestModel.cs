namespace CynoTo.Models.Request
{
    /// <summary>
    /// An open request near an address, as the reverse-geocode answer lists it.
    /// </summary>
    public class ProximityRequestModel
    {
        public int IdRequest { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
