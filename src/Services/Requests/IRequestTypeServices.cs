using CynoTo.Models.Request;

namespace CynoTo.Services.Requests
{
    public interface IRequestTypeServices
    {
        /// <summary>
        /// Get all request types
        /// </summary>
        public Task<List<TopRequestModel>?> GetRequestType(string platform);
    }
}
