/*
 * Declares fetching the list of sections for a string id.
 */
using CynoTo.Models.Request;

namespace CynoTo.Services.Requests
{
    public interface IContentService
    {
        Task<List<SectionModel>> getSections(string id);
    }
}
