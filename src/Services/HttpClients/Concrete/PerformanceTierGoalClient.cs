/*
 * Fetches performance tier goal progress with HttpClient directly instead of an inherited helper,
 * so particular status codes can be mapped to their own results.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using MineVik.Data.Models;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Configuration;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text.Json;

namespace MineVik.Services.HttpClients.Concrete;

public class PerformanceTierGoalClient : ApiUserClient, IPerformanceTierGoalClient
{
    public PerformanceTierGoalClient(
        HttpClient httpClient,
        IConfiguration config
        )
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// 204 No Content gives null, 404 Not Found gives a non-error ApiResponse with null Data and
    /// Message "Not found", and any exception gives null.
    /// </summary>
    public async Task<ApiResponse<PerformanceTierGoalProgressItem>> GetPerformanceTierProgress()
    {
        try
        {
            var response = await HttpClient.GetAsync("PerformanceTierGoal/GetPerformanceTierProgress");
            var result = await response.Content.ReadAsStringAsync();
            if (response.StatusCode == HttpStatusCode.NoContent)
            {
                return null;
            }

            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return new ApiResponse<PerformanceTierGoalProgressItem>
                {
                    IsError = false,
                    Data = null,
                    Message = "Not found"
                };
            }

            // Every other status, server errors included, is parsed as ApiResponse JSON; a body
            // that does not parse throws and ends in the catch, returning null.
            return await response.Content.ReadFromJsonAsync<ApiResponse<PerformanceTierGoalProgressItem>>();
        }
        catch (Exception)
        {
            return null;
        }
    }
}
