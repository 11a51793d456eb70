using MineVik.Api.Models;
using MineVik.Api.Models.PerformanceTier;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that reads the current performance tier group, wrapped or unwrapped.
/// </summary>
public interface IPerformanceTierClient
{
    Task<ApiResponse<PerformanceTierGroupItem>> GetCurrentPerformance();
    Task<PerformanceTierGroupItem> GetCurrentPerformanceUnwrappedApiResponse();
}
