/*
 * Reads map data through ApiUserClient's inherited Get, with one fixed route and no parameters per
 * method; some methods return the bare item, others an ApiResponse wrapper.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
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

public class MapClient : ApiUserClient, IMapClient
{
    public MapClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// Deserializes straight into MapItem, not an ApiResponse, so this call gives callers no
    /// IsError or Message to check.
    /// </summary>
    public async Task<MapItem> GetBcusMap()
    {
        return await Get<MapItem>("Map/GetMap");
    }

    /// <summary>
    /// Uses the "callclub/" route prefix and returns the unwrapped CallariaMapItem.
    /// </summary>
    public async Task<CallariaMapItem> GetCallariaMap()
    {
        return await Get<CallariaMapItem>("callclub/Map/GetMap");
    }    

    /// <summary>
    /// Unlike the two map calls, the summary comes back wrapped in ApiResponse.
    /// </summary>
    public async Task<ApiResponse<MapSummaryItem>> GetCurrentSummary()
    {
        return await Get<ApiResponse<MapSummaryItem>>("Map/CurrentSummary");
    }
}
