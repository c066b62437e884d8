/*
 * Holds one question and its answer as plain strings.
 */
namespace CynoTo.Models.More
{
    public class QnaModel
    {
        public string question { get; set; }
        public string answer { get; set; }
    }
}
