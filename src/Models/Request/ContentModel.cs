/*
 * Plain data holder for an item's title, introduction, description, id and anonymity flag.
 */
namespace CynoTo.Models.Request
{
    public class ContentModel
    {
        public string Title { get; set; }
        public string Introduction { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
        public bool Anonymous { get; set; }
    }
}
