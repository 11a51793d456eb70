using MineVik.Api.Models;
using MineVik.Api.Models.Leaderboard;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that reads the station-to-station leaderboard.
/// </summary>
public interface ILeaderboardClient
{
    Task<ApiResponse<LeaderboardStationToStation>> GetStationToStationLeaderboard();
}
