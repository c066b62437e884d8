/*
 * Declares saving requests, proximity requests and complements, uploading a file by image path,
 * and getting intelligent-opening results for an image. Both request saves return an int.
 */
using CynoTo.Models.Request;

namespace CynoTo.Services.Requests.Interface
{
    public interface IRequestSaveService
    {
        Task<int> SaveRequest(RequestModel request);
        Task<string> SaveFile(string imagePath);
        Task<bool> SaveComplement(ComplementRequestModel complement);
        Task<List<IntelligentOpeningResult>> GetIntelligentOpening(string imagePath);
        Task<int> SaveProximityRequest(SaveProximityRequestModel request);
    }
}
