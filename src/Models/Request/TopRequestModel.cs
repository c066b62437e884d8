/*
 * Describes a featured request type; the name is stored as given and returned upper-cased, so
 * reading a null name throws.
 */
using System;

namespace CynoTo.Models.Request
{
    public class TopRequestModel
    {
        string _name;

        public int id { get; set; }
        public string name { get => _name.ToUpper(); set => _name = value; }
        public string urlImage { get; set; }
        public bool hasDynamicForm { get; set; }
        public int order { get; set; }
        public string externalUri { get; set; }
    }
}
