/*
 * Declares reading and posting a promotion opt-in by segment key name; both results nest an
 * ApiResponse of the opt-in item inside ApiResponseWithDetails.
 */
using MineVik.Api.Models;
using MineVik.Api.Models.PromotionOptIn;
using MineVik.Web.Shared.Data.Models;

namespace MineVik.Services.HttpClients.Abstract;

public interface IPromotionOptInClient
{
    Task<ApiResponseWithDetails<ApiResponse<PromotionOptInItem>>> GetOptIn();
    Task<ApiResponseWithDetails<ApiResponse<PromotionOptInItem>>> PostOptIn(string segmentKeyName);
}
