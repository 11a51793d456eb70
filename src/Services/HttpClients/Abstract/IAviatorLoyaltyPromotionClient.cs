using MineVik.Api.Models;
using MineVik.Api.Models.AviatorLoyaltyPromotion;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client for the loyalty promotion status, fee reimbursement and attestation.
/// </summary>
public interface IAviatorLoyaltyPromotionClient
{
    Task<ApiResponse<AviatorLoyaltyPromotionStatusItem>> GetStatus();
    Task<ApiResponse<AviatorLoyaltyPromotionFeeReimbursementResult>> PostFeeReimbursementRequest(AviatorLoyaltyPromotionFeeReimbursementSubmission feeReimbursementSubmission);
    Task<ApiResponse> PostAttestation();
}
