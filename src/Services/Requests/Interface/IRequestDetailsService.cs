/*
 * Declares fetching one request's details; idUser defaults to zero.
 */
using CynoTo.Models.Request;

namespace CynoTo.Services.Requests.Interface
{
    public interface IRequestDetailsService
    {
        Task<RequestDetailsModel> GetRequestDetails(int idRequest, int idUser = 0);
    }
}
