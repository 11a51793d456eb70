using MineVik.Api.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client for the maps and the current earnings summary.
/// </summary>
public interface IMapClient
{
    Task<MapItem> GetBcusMap();
    Task<CallariaMapItem> GetCallariaMap();
    Task<ApiResponse<MapSummaryItem>> GetCurrentSummary();
}
