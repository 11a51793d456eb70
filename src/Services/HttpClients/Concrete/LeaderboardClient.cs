/*
 * Fetches the station-to-station leaderboard with one GET through the Get helper inherited from
 * ApiUserClient, which takes the relative route and the type to deserialize into.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using MineVik.Api.Models.Leaderboard;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Configuration;
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text.Json;

namespace MineVik.Services.HttpClients.Concrete;

public class LeaderboardClient : ApiUserClient, ILeaderboardClient
{
    public LeaderboardClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// Returns the ApiResponse exactly as Get produced it; no unwrapping or IsError check happens
    /// here.
    /// </summary>
    public async Task<ApiResponse<LeaderboardStationToStation>> GetStationToStationLeaderboard()
    {
        return await Get<ApiResponse<LeaderboardStationToStation>>("Leaderboard/StationToStation");
    }
}
