using MineVik.Api.Models;
using MineVik.Data.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that reads the progress towards the performance tier goal.
/// </summary>
public interface IPerformanceTierGoalClient
{
    Task<ApiResponse<PerformanceTierGoalProgressItem>> GetPerformanceTierProgress();
}
