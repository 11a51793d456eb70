namespace MineVik.Api.Models.AviatorLoyaltyPromotion;

/// <summary>
/// Promotion status and fee reimbursement payloads exchanged with the API.
/// </summary>
public class AviatorLoyaltyPromotionStatusItem
{
}

public class AviatorLoyaltyPromotionFeeReimbursementResult
{
}

public class AviatorLoyaltyPromotionFeeReimbursementSubmission
{
}
