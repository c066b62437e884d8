/*
 * Declares a paged, filtered query of one person's requests with a given page size.
 */
using CynoTo.Models.Request;
using Microsoft.Extensions.Configuration;

namespace CynoTo.Services.Requests.Interface
{
    public interface IMyRequestsService
    {
        Task<List<MyRequestsModel>> GetMyRequests(int idPessoa, int page, string filter, int size);
    }
}
