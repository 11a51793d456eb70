using MineVik.Data.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that reads the signed-in user's prize claim key for a campaign.
/// </summary>
public interface IPrizeClaimUserClient
{
    Task<PrizeClaimItem> GetUserPrizeClaimKey(string campaignKeyName);
}
