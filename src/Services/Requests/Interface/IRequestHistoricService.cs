/*
 * Declares fetching the history entries of one request by id.
 */
using CynoTo.Models.Request;

namespace CynoTo.Services.Requests.Interface
{
    public interface IRequestHistoricService
    {
        Task<List<RequestHistoricModel>> GetHistoric(int idRequest);
    }
}
