/*
 * Carries one user's survey answers: integer scores for information, navigation, visual and
 * general rating, plus the found, platform and description text fields.
 */
namespace CynoTo.Models.More
{
    public class SurveyModel
    {
        public int idUser { get; set; }
        public int information { get; set; }
        public int navigation { get; set; }
        public int visual { get; set; }
        public int generalRating { get; set; }
        public string found { get; set; }
        public string platform { get; set; }
        public string description { get; set; }
    }
}
