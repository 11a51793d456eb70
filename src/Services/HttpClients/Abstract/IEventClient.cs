using MineVik.Api.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that reads the status of each spin campaign.
/// </summary>
public interface IEventClient
{
    Task<ApiResponse<IEnumerable<SpinCampaignStatus>>> GetSpinCampaignStatus();
}
