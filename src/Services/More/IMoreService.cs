/*
 * Declares fetches for policy and terms text and for channel and QnA lists; the square and QnA
 * lists may be null.
 */
using CynoTo.Models.More;
using CynoTo.Services.Requests;

namespace CynoTo.Services.More
{
    public interface IMoreService
    {
        Task<string> GetPolicy();
        Task<string> GetTerms();
        Task<List<SquareChannelsModel>?> GetSquare();
        Task<List<ChannelModel>> GetOthers();
        Task<List<QnaModel>?> GetQna();
    }
}
