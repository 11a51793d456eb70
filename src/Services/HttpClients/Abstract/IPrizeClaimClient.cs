using MineVik.Api.Models;
using MineVik.Data.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that looks up a prize entry by its claim key.
/// </summary>
public interface IPrizeClaimClient
{
    Task<ApiResponse<PrizeEntry>> GetPrizeEntryAsync(string claimKey);
}
