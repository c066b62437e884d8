/*
 * Plain data holder with text fields, an integer codigo, a double probabilidade, a uuid, an image
 * URL and a dontWorkOnMobile flag.
 */
namespace CynoTo.Models.Request
{
    public class IntelligentOpeningResult
    {
        public string descricao { get; set; }
        public string servico { get; set; }
        public int codigo { get; set; }
        public double probabilidade { get; set; }
        public string uuid { get; set; }
        public string urlImage { get; set; }
        public bool dontWorkOnMobile { get; set; }
    }
}
