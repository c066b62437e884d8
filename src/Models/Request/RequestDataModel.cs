/*
 * Plain data holder describing a request type: its id and name plus flags telling which features
 * apply, such as map, dynamic form, content, description and grouping.
 */
namespace CynoTo.Models.Request
{
    public class RequestDataModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool HasMap { get; set; }
        public bool HasDynamicForm { get; set; }
        /// <summary>
        /// Being an int, this is zero when not set.
        /// </summary>
        public int IdDynamicForm { get; set; }
        public string HtmlForm { get; set; }
        public bool Anonymous { get; set; }
        public bool Sigilous { get; set; }
        public bool HasContent { get; set; }
        public string Content { get; set; }
        public bool HasDescription { get; set; }
        public bool HasAppend { get; set; }
        public bool IsDescriptionMandatory { get; set; }
        public bool HasRequestGrouping { get; set; }
    }
}
