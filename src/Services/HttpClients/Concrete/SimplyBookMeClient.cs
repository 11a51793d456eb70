/*
 * Fetches predefined values for the SimplyBookMe feature and reports whether that feature is up.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using MineVik.Api.Models.SimplyBookMe;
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

public class SimplyBookMeClient : ApiUserClient, ISimplyBookMeClient
{
    public SimplyBookMeClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    public async Task<ApiResponse<PredefinedValueItem>> GetPredefinedValues()
    {
        return await Get<ApiResponse<PredefinedValueItem>>("SimplyBookMe/PredefinedValues");
    }

    /// <summary>
    /// Makes no request: it always returns an ApiResponse whose Data is true, so callers always see
    /// the feature as up.
    /// </summary>
    public async Task<ApiResponse<bool>> IsSimplyBookMeUp()
    {
        return new ApiResponse<bool>() { Data = true };
    }
}
