/*
 * Declares asynchronous prize-order calls: a promotion group's status by key name, one order's
 * status by id, and a redemption patch with no typed payload.
 */
using MineVik.Api.Models;
using MineVik.Api.Models.PrizeOrder;

namespace MineVik.Services.HttpClients.Abstract;

public interface IPrizeOrderClient
{
    Task<ApiResponse<PrizeOrderPromotionGroupStatusItem>> PromotionGroupStatus(string promotionGroupKeyName);
    Task<ApiResponse<PrizeOrderStatusItem>> GetStatus(Guid prizeOrderId);
    Task<ApiResponse> PatchPrizeOrderRayBan(PrizeOrderRedeemSubmissionInflightTicketRayBan prizeOrderSubmission);
}
