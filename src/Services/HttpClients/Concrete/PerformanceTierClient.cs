/*
 * Reads the current performance tier group and offers it either inside its ApiResponse or
 * unwrapped to the bare item.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using MineVik.Api.Models.PerformanceTier;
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

public class PerformanceTierClient : ApiUserClient, IPerformanceTierClient
{
    public PerformanceTierClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    public async Task<ApiResponse<PerformanceTierGroupItem>> GetCurrentPerformance()
    {
        return await Get<ApiResponse<PerformanceTierGroupItem>>("PerformanceTier/CurrentPerformance");
    }

    /// <summary>
    /// Returns Data only when a response arrived and IsError is false; a null response and an error
    /// response both give null, so callers cannot tell them apart from null Data.
    /// </summary>
    public async Task<PerformanceTierGroupItem> GetCurrentPerformanceUnwrappedApiResponse()
    {
        var response = await GetCurrentPerformance();
        if (response != null && !response.IsError)
        {
            return response.Data;
        }

        return null;
    }
}
