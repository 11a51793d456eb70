using MineVik.Api.Models;
using MineVik.Api.Models.GiftCardApi;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client for gift cards: list, redemption, removal and summary.
/// </summary>
public interface IGiftCardClient
{
    Task<ApiResponse<IEnumerable<GiftCardItemResponseV2>>> GetGiftCards();
    Task<ApiResponse<GiftCardItemResponseV2>> PatchGiftCardRedemption(GiftCardSelectVendorModel giftCardSelectVendorModel);
    Task<ApiResponse> DeleteGiftCard(Guid giftCardEntryId);
    Task<ApiResponse<GiftCardSummaryResponse>> GetSummary();
}
